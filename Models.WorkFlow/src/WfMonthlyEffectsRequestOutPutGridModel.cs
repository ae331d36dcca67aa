/*
 * Grid row for monthly effect requests. It adds the monthly effect fields to the shared
 * master-request grid columns, using the same types as MonthlyEffectsRequestModel so values copy
 * across without casts. It also adds CostCenterName, which that model lacks, and has no validation
 * attributes.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{ 
    public class WfMonthlyEffectsRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int BandCode { get; set; }
        public int CalculatedByCode { get; set; }
        public double Amount { get; set; }
        public byte CurrencyCode { get; set; }
        public bool IsFixed { get; set; }
        public byte? ClosingNumber { get; set; }
        public int? MonthlyEffectTypeCode { get; set; }
        public string BandName { get; set; }
        public string CalculatedByName { get; set; }
        public short? PYear { get; set; }
        public string CostCenterName { get; set; }
        public byte? Period { get; set; }
    }
}
