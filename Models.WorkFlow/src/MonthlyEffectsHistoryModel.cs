/*
 * Models monthly effect amounts. It covers per-employee amounts, the payload for saving a
 * signature on a monthly effects request with payroll year, period, cost center and closing
 * number, the stored history row, and a closing period that derives its close date.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class MonthlyEffectEmployeesModel
    {

        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public double Amount { get; set; }

    }

    public class MonthlyEffectsRequestSignatureSaveModel
    {
        public int MasterRequestSignatureCode { get; set; }
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// A byte code rather than a bool, so it can hold more than two approval states.
        /// </summary>
        public byte Approved { get; set; }
        public string SignatureComment { get; set; }
        public double Amount { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        public string CostCenter { get; set; }
        public byte ClosingNumber { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }

    }


    /// <summary>
    /// Maps dbo.WF_MonthlyEffectsHistory keyed by MonthlyEffectsHistoryId; the year is spelled
    /// PYEAR here and PYear in the save model.
    /// </summary>
    [Table("WF_MonthlyEffectsHistory", Schema = "dbo")]
    [PrimaryKey("MonthlyEffectsHistoryId")]

    public class MonthlyEffectsHistoryModel : IAuditModel
    {
        public int? MonthlyEffectsHistoryId { get; set; }
        public int? MasterRequestCode { get; set; }
        public double Amount { get; set; }
        public short PYEAR { get; set; }
        public byte Period { get; set; }
        public string CostCenter { get; set; }
        public byte ClosingNumber { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime? CreationDate { get; set; }

    }

    public class ClosingModel
    {
       public int PYear { get; set; }
       public byte Period { get; set; }
       public int StartPeriodTransaction { get; set; }
       public  DateTime? CloseDate { get; set; }

        /// <summary>
        /// Sets CloseDate to the day before day StartPeriodTransaction of month Period in year
        /// PYear. For example, Period 3 with StartPeriodTransaction 1 gives the last day of month
        /// 2, and 26 gives day 25 of month 3. An out-of-range year, month or day, such as Period 0
        /// or day 31 in a 30-day month, makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void FillCloseDate()
        {
             CloseDate = new DateTime(PYear, Period, StartPeriodTransaction).AddDays(-1);
        }
    }


}
