/*
 * Describes one inventory item. It holds the item's number, its English and Arabic names and
 * descriptions, codes for its type, category and unit, six free group strings, size and weight,
 * and many optional settings stored as short, byte or double. The navigation properties at the end
 * hold the type, category and unit records those codes refer to, plus the item's per-store data.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class InvItemsModel
    {
        public int ItemCode { get; set; }
        public string ItemNumber { get; set; }
        /// <summary>
        /// Built on each read and never stored: ItemNumber "A1" with Name "Bolt" gives "A1 - Bolt".
        /// C# string concatenation turns a null part into empty text, so a null Name gives "A1 - ".
        /// The Arabic form below works the same way with Arabic_Name.
        /// </summary>
        public string ItemNumberName { get { return ItemNumber + " - " + Name; }}
        public string ItemNumberArabic_Name { get { return ItemNumber + " - " + Arabic_Name; } }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ItemTypeCode { get; set; }
        public string Alternative_Code { get; set; }
        public int? CategoryCode { get; set; }
        public int? UnitCode { get; set; }
        public string DescriptionEnglish { get; set; }
        public string DescriptionArabic { get; set; }
        public string Group1 { get; set; }
        public string Group2 { get; set; }
        public string Group3 { get; set; }
        public string Group4 { get; set; }
        public string Group5 { get; set; }
        public string Group6 { get; set; }
        public double? Length { get; set; }
        public double? Width { get; set; }
        public double? Height { get; set; }
        public double? Weight { get; set; }
        public double? CustomsDuty { get; set; }
        public string Vendor { get; set; }
        public short? CostingMethod { get; set; }
        public short? InactiveFlag { get; set; }
        public string TaxCode { get; set; }
        public double? SalesComission { get; set; }
        public short? IsCopied { get; set; }
        public double? UserParam1 { get; set; }
        public double? UserParam2 { get; set; }
        public short? AdjPrice { get; set; }
        public byte? ForSale { get; set; }
        public byte? ForPuy { get; set; }
        public byte? ExpireRequired { get; set; }


        public virtual InvItemCategoriesModel INV_ItemCategories { get; set; }
        public virtual InvItemTypesModel INV_ItemTypes { get; set; }
        public virtual InvItemUnitsModel INV_ItemUnits { get; set; }
        public virtual List<InvStoreItemsDataModel> INV_StoreItemsData { get; set; }
    }
}
