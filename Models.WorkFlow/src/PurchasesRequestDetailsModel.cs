/*
 * One item line of a purchases request. It links item card and unit codes with their display
 * number and names, and holds a decimal quantity.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class PurchasesRequestDetailsModel 
    {
        #region Properties
        public int? PurchasesRequestDetailCode { get; set; }
        public int PurchasesRequestCode { get; set; }
        public int? ItemCardCode { get; set; }
        public int? ItemUnitCode { get; set; }
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string UnitName { get; set; }
        public decimal Quantity { get; set; }
        #endregion

        #region Navigation Properties
        /// <summary>
        /// Navigation back to the owning request, whose code PurchasesRequestCode holds.
        /// </summary>
        public virtual PurchasesRequestModel PurchasesRequestCodeNavigation { get; set; }
        #endregion
    }
}
