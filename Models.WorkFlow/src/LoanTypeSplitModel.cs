using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;
namespace Models.WorkFlow
{
    /// <summary>
    /// Child of WF_LoanType, linked through LoanTypeCode; the table, key and master names are
    /// strings and must match the schema.
    /// </summary>
    [Table("WF_LoanTypeSplit", Schema = "dbo")]
    [PrimaryKey("LoanTypeSplitCode")]
    [MasterTable("WF_LoanType", "dbo")]
    [MasterTableForeignKey(nameof(LoanTypeCode))]
    public class LoanTypeSplitModel // اسم الجدول فى الداتا بيز
    {
        public int LoanTypeSplitCode { get; set; }// مسمى العمود
        public int LoanTypeCode { get; set; }// مسمى العمود
        /// <summary>
        /// Held as a double, so split percentages summed across rows can carry rounding error.
        /// </summary>
        public double LoanPercentage { get; set; }// مسمى العمود
        public int CalculateNumber { get; set; }// مسمى العمود
        public bool IsInstallment { get; set; }// مسمى العمود
        public int MaxInstallmentsCount { get; set; }// مسمى العمود
        public int InstallmentCode { get; set; }// مسمى العمود
    }
}
