/*
 * Stores one item line of a store transaction request, mapped to
 * dbo.WF_StoreTransactionRequestsDetails with its own nullable key. WF_StoreTransactionRequests is
 * named as its master table through MasterRequestCode. Each line holds an item and an optional
 * unit, a requested quantity as a double, an average cost and a supplied quantity as a nullable
 * int. Item name, item number and unit name are kept as text beside the codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.BasicData;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_StoreTransactionRequestsDetails", Schema = "dbo")]
    [PrimaryKey("StoreTransactionRequestDetailCode")]
    [MasterTable("WF_StoreTransactionRequests", "dbo")]    
    [MasterTableForeignKey("MasterRequestCode")]
    public class StoreTransactionRequestsDetailsModel : IAuditModel
    {
        public int? StoreTransactionRequestDetailCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int ItemCode { get; set; }
        public double Quantity { get; set; }
        public double AverageCost { get; set; }
        public string ItemName { get; set; }
        public string UnitName { get; set; }
        public string ItemNumber { get; set; }
        public int? ItemUnitCode { get; set; }
        public int? QuantitySupplied { get; set; }

        public virtual StoreTransactionRequestsModel WF_StoreTransactionRequests { get; set; }
    }
}
