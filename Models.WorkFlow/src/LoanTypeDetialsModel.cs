using Models.Base;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// Rules for one loan type, stored as a detail row under WF_LoanType through LoanTypeCode. The
    /// misspelled table and key names must match the database as written.
    /// </summary>
    [Table("WF_LoanTypeDetials", Schema = "dbo")]
    [PrimaryKey("LoanTypeDetialsCode")]
    [MasterTable("WF_LoanType", "dbo")]
    [MasterTableForeignKey("LoanTypeCode")]
    public class LoanTypeDetialsModel
    {
        /// <summary>
        /// Gets or sets the loan type detials code.
        /// </summary>
        /// <value>
        /// The loan type detials code.
        /// </value>
        public int? LoanTypeDetialsCode { get; set; }

        /// <summary>
        /// Gets or sets the type of the loan.
        /// </summary>
        /// <value>The type of the loan code.</value>
        public int? LoanTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the salary items.
        /// </summary>
        [Display(Name = "SalaryItemsLabel", ResourceType = typeof(LoanTypeRes))]
        public string SalaryItems { get; set; }
      
        /// <summary>
        /// Gets or sets the loan monthly number per month.
        /// </summary>
        /// <value>
        /// The loan monthly number per month.
        /// </value>
        [Display(Name = "LoanMonthlyNumberPerMonthLabel", ResourceType = typeof(LoanTypeRes))]
       
        public int? LoanMonthlyNumberPerMonth { get; set; }

        /// <summary>
        /// Gets or sets the loan monthly starting from.
        /// </summary>
        /// <value>
        /// The loan monthly starting from.
        /// </value>
        [Display(Name = "LoanMonthlyStartingFromLabel", ResourceType = typeof(LoanTypeRes))]
        
        public int? LoanMonthlyStartingFrom { get; set; }

        /// <summary>
        /// Gets or sets the loan monthly percentage from salary.
        /// </summary>
        /// <value>
        /// The loan monthly percentage from salary.
        /// </value>
        [Display(Name = "LoanMonthlyPercentageFromSalaryLabel", ResourceType = typeof(LoanTypeRes))]
     
        public int? LoanMonthlyPercentageFromSalary { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [depend actual working days].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [depend actual working days]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "DependActualWorkingDaysLabel", ResourceType = typeof(LoanTypeRes))]
      
        public bool DependActualWorkingDays { get; set; }

        /// <summary>
        /// Gets or sets the loan annual number per year.
        /// </summary>
        /// <value>
        /// The loan annual number per year.
        /// </value>
        [Display(Name = "LoanAnnualNumberPerYearLabel", ResourceType = typeof(LoanTypeRes))]
     
        public int? LoanAnnualNumberPerYear { get; set; }

        /// <summary>
        /// Gets or sets the loan annua number installments.
        /// </summary>
        /// <value>
        /// The loan annua number installments.
        /// </value>
        [Display(Name = "LoanAnnuaNumberInstallmentsLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? LoanAnnuaNumberInstallments { get; set; }

        /// <summary>
        /// Gets or sets the loans annua maximum exceed salary.
        /// </summary>
        /// <value>
        /// The loans annua maximum exceed salary.
        /// </value>
        [Display(Name = "LoansAnnuaMaximumExceedSalaryLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? LoansAnnuaMaximumExceedSalary { get; set; }

        /// <summary>
        /// Gets or sets the loans annua maximum exceed amount.
        /// </summary>
        /// <value>
        /// The loans annua maximum exceed amount.
        /// </value>
        [Display(Name = "LoansAnnuaMaximumExceedAmountLabel", ResourceType = typeof(LoanTypeRes))]
      
        public decimal? LoansAnnuaMaximumExceedAmount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [loan installments exceed employee contract end].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [loan installments exceed employee contract end]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "LoanInstallmentsExceedEmployeeContractEndLabel", ResourceType = typeof(LoanTypeRes))]
     
        public bool LoanInstallmentsExceedEmployeeContractEnd { get; set; }

        /// <summary>
        /// Gets or sets the loan name depend on.
        /// </summary>
        /// <value>
        /// The loan name depend on code.
        /// </value>
        [Display(Name = "LoanDependOnCodeLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? LoanDependOnCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [can edit loan date].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [can edit loan date]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "CanEditLoanDate", ResourceType = typeof(LoanTypeRes))]
      
        public bool CanEditLoanDate { get; set; }

        /// <summary>
        /// Gets or sets the hiring from month count.
        /// </summary>
        /// <value>
        /// The hiring from month count.
        /// </value>
        [Display(Name = "HiringFromMonthCountLabel", ResourceType = typeof(LoanTypeRes))]
     
        public int? HiringFromMonthCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has guarantor.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has guarantor; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "HasGuarantorLabel", ResourceType = typeof(LoanTypeRes))]
     
        public bool HasGuarantor { get; set; }

        /// <summary>
        /// Gets or sets the hiring guarantor from month count.
        /// </summary>
        /// <value>
        /// The hiring guarantor from month count.
        /// </value>
        [Display(Name = "HiringGuarantorFromMonthCountLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? HiringGuarantorFromMonthCount { get; set; }

        /// <summary>
        /// Gets or sets the guarantee employee count year.
        /// </summary>
        /// <value>
        /// The guarantee employee count year.
        /// </value>
        [Display(Name = "GuaranteeEmployeeCountYearLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? GuaranteeEmployeeCountYear { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [no loan during guarantee employee].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [no loan during guarantee employee]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "NoLoanDuringGuaranteeEmployeeLabel", ResourceType = typeof(LoanTypeRes))]
        
        public bool NoLoanDuringGuaranteeEmployee { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [guarantor approval required].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [guarantor approval required]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "GuarantorApprovalRequiredLabel", ResourceType = typeof(LoanTypeRes))]
      
        public bool GuarantorApprovalRequired { get; set; }

        /// <summary>
        /// Gets or sets the maximum loan monthly number per year.
        /// </summary>
        /// <value>
        /// The maximum loan monthly number per year.
        /// </value>
        [Display(Name = "MaxLoanMonthlyNumberPerYearLabel", ResourceType = typeof(LoanTypeRes))]
        
        public int? MaxLoanMonthlyNumberPerYear { get; set; }

        /// <summary>
        /// Gets or sets the maximum number for installments count.
        /// </summary>
        /// <value>
        /// The maximum number for installments count.
        /// </value>
        [Display(Name = "MaxNumberForInstallmentsCountLabel", ResourceType = typeof(LoanTypeRes))]
        
        public int? MaxNumberForInstallmentsCount { get; set; }

        /// <summary>
        /// Gets or sets the minum number for installments count.
        /// </summary>
        /// <value>
        /// The minum number for installments count.
        /// </value>
        [Display(Name = "MinumNumberForInstallmentsCountLabel", ResourceType = typeof(LoanTypeRes))]
        
        public int? MinumNumberForInstallmentsCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [display month to start loan deduct].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display month to start loan deduct]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "DisplayMonthToStartLoanDeductLabel", ResourceType = typeof(LoanTypeRes))]
        
        public bool DisplayMonthToStartLoanDeduct { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check hide installments].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [check hide installments]; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "CheckHideInstallmentsLabel", ResourceType = typeof(LoanTypeRes))]
        
        public bool CheckHideInstallments { get; set; }

        /// <summary>
        /// Gets or sets the maximum loanpercent.
        /// </summary>
        /// <value>The maximum loanpercent.</value>
        [Display(Name = "MaximumLoanpercentLabel", ResourceType = typeof(LoanTypeRes))]
        
        public int? MaximumLoanpercent { get; set; }

        /// <summary>
        /// Gets or sets the loan percent from salary type code.
        /// </summary>
        /// <value>
        /// The loan percent from salary type code.
        /// </value>
        [Display(Name = "LoanPercentFromSalaryTypeLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? LoanPercentFromSalaryTypeCode { get; set; }
     
        /// <summary>
        /// Gets or sets the salary items list.
        /// </summary> 
        /// <value>The salary items list.</value>
      
        public List<int> SalaryItemsList { get; set; }

        /// <summary>
        /// Gets or sets the repeat loan.
        /// </summary>
        ///<value>
        /// The repeat loan.
        /// </value>
        [Display(Name = "RepeatLoanLabel", ResourceType = typeof(LoanTypeRes))]
      
        public short ?RepeatLoan { get; set; }

        /// <summary>
        /// Gets or sets the repeat number.
        /// </summary>
        /// <value>
        /// The repeat number.
        /// </value>
        [Display(Name = "RepeatNumbersLabel", ResourceType = typeof(LoanTypeRes))]
      
        public int? RepeatNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is attachment required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is attachment required; otherwise, <c>false</c>.
        /// </value>
        [Display(Name = "IsAttachmentRequiredLabel", ResourceType = typeof(LoanTypeRes))]
      
        public bool IsAttachmentRequired { get; set; }
    }
}
