/*
 * Defines localized column labels for follow-up air ticket and visa records. Each property is a
 * string with a Display attribute whose Name refers to a property of a resource class. The label
 * text therefore comes from the resource for the current culture, not from the property name. Most
 * property names match columns of FollowRequestAirTicketOutPutGridModel and
 * FollowRequestVisaOutPutGridModel, with English and Arabic employee names added.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    /// <summary>
    /// Every value here is text, unlike the DateTime and double types of the matching grid model
    /// properties.
    /// </summary>
    public class FollowRequestAirTicketFields
    {
        /// <summary>
        /// Serial and employee code reuse common workflow labels, and the two name labels come from
        /// the vacation request resources. Editing those resources changes these labels too.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SerialNoLabel))]
        public string Serial { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.EmployeeCode))]
        public string EmployeeCode { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabel))]
        public string EmployeeName { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabelAr))]
        public string EmployeeNameAr { get; set; }
        /// <summary>
        /// From here on, labels come from FollowRequestRes. Renaming a resource property breaks the
        /// nameof reference at compile time.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.ConsumptionDateLabel))]
        public string ConsumptionDate { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.ReturnDateLabel))]
        public string ReturnDate { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AdultCostLabel))]
        public string AdultCost { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.ChildCostLabel))]
        public string ChildCost { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.InfantCostLabel))]
        public string InfantCost { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AdultCountLabel))]
        public string AdultCount { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.ChildCountLabel))]
        public string ChildCount { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.InfantCountLabel))]
        public string InfantCount { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AirTicketConsumptionCountLabel))]
        public string AirTicketConsumptionCount { get; set; }
        /// <summary>
        /// Spelled TotalCoset, as in the air ticket grid model; keep both names identical so the
        /// columns still line up.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.TotalCosetLabel))]
        public string TotalCoset { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AirTicketNumberLabel))]
        public string AirTicketNumber { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AirlineNameLabel))]
        public string AirlineName { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.AirlinesCompanyNameLabel))]
        public string AirlinesCompanyName { get; set; }
    }
    /// <summary>
    /// Same scheme for visa records: common and vacation labels for the employee columns, then
    /// FollowRequestRes labels for the visa details.
    /// </summary>
    public class FollowRequestVisaFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SerialNoLabel))]
        public string Serial { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.EmployeeCode))]
        public string EmployeeCode { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabel))]
        public string EmployeeName { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabelAr))]
        public string EmployeeNameAr { get; set; }
        /// <summary>
        /// Holds a day count as text; the visa grid model stores it as an int.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaInOutDaysLabel))]
        public string VisaInOutDays { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaTypeNameLabel))]
        public string VisaTypeName { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaInOutNumberLabel))]
        public string VisaInOutNumber { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaStatusNameLabel))]
        public string VisaStatusName { get; set; }
        /// <summary>
        /// Issue and end dates are text here but non-nullable DateTime values in the visa grid
        /// model, so every grid row carries both dates.
        /// </summary>
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaInOutissueDateLabel))]
        public string VisaInOutissueDate { get; set; }
        [Display(ResourceType = typeof(FollowRequestRes), Name = nameof(FollowRequestRes.VisaInOutEndDateLabel))]
        public string VisaInOutEndDate { get; set; }
    }
}
