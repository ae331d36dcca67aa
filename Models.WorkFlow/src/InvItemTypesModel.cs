/*
 * Describes an inventory item type with its code, number and English and Arabic names, and the
 * items of that type.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class InvItemTypesModel
    {
        public int ItemTypeCode { get; set; }
        public short? ItemTypeNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual List<InvItemsModel> INV_Items { get; set; }
    }
}
