/*
 * Describes an inventory item category: its code, number and English and Arabic names, six
 * general-ledger account numbers held as strings, a nullable closed flag, and the items in the
 * category through INV_Items.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class InvItemCategoriesModel
    {
        public int CategoryCode { get; set; }
        public string CategoryNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string GLSalesAccount { get; set; }
        public string GLInventoryAccount { get; set; }
        public string GLCostOfGoodsAccount { get; set; }
        public string GLReturnedSalesAccount { get; set; }
        public string GLReturnedPurchasesAccount { get; set; }
        public string GLPurchasesAccount { get; set; }
        public short? Closed { get; set; }

        public virtual List<InvItemsModel> INV_Items { get; set; }
    }
}
