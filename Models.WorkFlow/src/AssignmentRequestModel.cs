/*
 * Binds and validates the input of an assignment request that belongs to a master request. Data
 * annotations supply labels from AssignmentRequestRes, and required-field errors for the dates,
 * sub-contract, section and project. The two Str properties turn the nullable contract dates into
 * yyyy-MM-dd text. Virtual reference properties hold related records such as the master request,
 * section, project and position; none is set here, so each stays null until something fills it.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class AssignmentRequestModel
    {
        /// <summary>
        /// Code of the master request this assignment belongs to; MasterRequestCodeNavigation is
        /// the matching reference.
        /// </summary>
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// Nullable, so an empty input stays null and the Required check reports
        /// ContractStartDateRequired; DisplayFormat with ApplyFormatInEditMode renders the value as
        /// yyyy-MM-dd in edit fields too, the form an HTML date input expects.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ContractStartDateLabel))]
        [Required(ErrorMessageResourceType = typeof(AssignmentRequestRes), ErrorMessageResourceName = nameof(AssignmentRequestRes.ContractStartDateRequired))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractStartDate { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ContractEndDateLabel))]
        [Required(ErrorMessageResourceType = typeof(AssignmentRequestRes), ErrorMessageResourceName = nameof(AssignmentRequestRes.ContractEndDateRequired))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractEndDate { get; set; }
        /// <summary>
        /// A byte, so sub-contract codes range from 0 to 255.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.SubContractCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(AssignmentRequestRes), ErrorMessageResourceName = nameof(AssignmentRequestRes.SubContractCodeRequired))]
        public byte SubContractCode { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.CurrencyLabel))]
        public byte? CurrencyCode { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.SalaryPayWayCodeLabel))]
        public byte? SalaryPayWayCode { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.BandCodeLabel))]
        public int? BandCode { get; set; }
        /// <summary>
        /// Non-nullable and without a Required attribute; an instance created in code starts at 0.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.AmountLabel))]
        public decimal Amount { get; set; }
        /// <summary>
        /// Required rejects null and, by default, an empty string, so a blank section fails
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.SectionCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(AssignmentRequestRes), ErrorMessageResourceName = nameof(AssignmentRequestRes.SectionCodeRequired))]
        public string SectionCode { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.ProjectCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(AssignmentRequestRes), ErrorMessageResourceName = nameof(AssignmentRequestRes.ProjectCodeRequiredLabel))]
        public int ProjectCode { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.NotesLabel))]
        public string Notes { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.Arabic_NotesLabel))]
        public string Arabic_Notes { get; set; }
        [Display(ResourceType = typeof(AssignmentRequestRes), Name = nameof(AssignmentRequestRes.EmployeeJobLabel))]
        public string PositionCode { get; set; }
        /// <summary>
        /// When ContractEndDate is null, GetValueOrDefault yields DateTime.MinValue, so the text is
        /// that minimum date rather than empty. Otherwise the date is written as four-digit year,
        /// month and day joined by hyphens, using the current culture's calendar.
        /// </summary>
        public string ContractEndDateStr
        {
            get
            {
                return ContractEndDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }
        }
        /// <summary>
        /// Same conversion for the start date, including the minimum-date text when it is null.
        /// </summary>
        public string ContractStartDateStr
        {
            get
            {
                return ContractStartDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }
        }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ApiSectionModel SectionCodeNavigation { get; set; }
        public virtual WFCostCenterModel CostCenterNavigation { get; set; }
        public virtual ApiContractModel ContractNavigation { get; set; }
        public virtual BasisModel BasisNavigation { get; set; }
        public virtual ApiCurrencyModel CurrencyNavigation { get; set; }
        public virtual ProjectsModel ProjectsCodeNavigation { get; set; }
        public virtual PositionModel PositionNavigation { get; set; }
    }
}
