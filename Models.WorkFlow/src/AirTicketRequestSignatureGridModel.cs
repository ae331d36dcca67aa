/*
 * Carries one air ticket request signature row for a grid, putting request, employee, condition,
 * airline and approval data into one flat object. Labels and validation messages come from
 * AirTicketRequestRes. Validation attributes cover the employee, condition and date fields a form
 * must supply, while the name, comment and code strings carry no validation rules.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class AirTicketRequestSignatureGridModel
    {
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public AirTicketRequestSignatureGridModel()
        {

        }
        /// <summary>
        /// Unlike the other codes this one is nullable, so it can hold no value, and no validation
        /// attribute applies to it.
        /// </summary>
        public int? AirTicketRequestCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "AirTicketFromDateRequired")]
        public DateTime TicketFromDate { get; set; }

        public int AirTicketRequestSignatureCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketConditionLabel")]
        [Required(ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "AirTicketConditionRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "AirTicketConditionRequired")]
        public int AirTicketConditionCode { get; set; }

        public int SignatureApprove { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirTicketToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(AirTicketRequestRes), ErrorMessageResourceName = "AirTicketToDateRequired")]
        public DateTime TicketToDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }


        public string AirTicketConditionName { get; set; }

        public string GoingAirlineName { get; set; }

        public string BackAirlineName { get; set; }
        public string DepartmentApprovalName { get; set; }

        public string SignatureComment { get; set; }
        public int AirTicketOfferCode { get; set; }
        public byte MainType { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

    }
}
