/*
 * Models for the follow-up of a request, tied to it through RequestTypeCode and RequestCode. The
 * main record flags whether a salary advance, air ticket or visa is needed. For each kind it holds
 * the linked record's serial and an attachment name. Around it are a close command, a grid row,
 * paged search criteria, save models that add file bytes, and grid rows of candidate records with
 * a selection flag.
 */
using Models.WorkFlow.ApiDto;
using System;

namespace Models.WorkFlow
{
    /// <summary>
    /// FollowRequestCode is nullable here, so a record without a code yet can use this shape; the
    /// grid and close models require a code.
    /// </summary>
    public class FollowRequestModel
    {
        public int? FollowRequestCode { get; set; }
        public double? RequestCode { get; set; }
        public int RequestTypeCode { get; set; }
        public int EmployeeCode { get; set; }
        /// <summary>
        /// Each Required flag pairs with a nullable serial and an attachment name below. For
        /// example, AirTicketRequired true with AirTicketSerial null has no air ticket record
        /// linked.
        /// </summary>
        public bool SalaryAdvanceRequired { get; set; }
        public bool AirTicketRequired { get; set; }
        public bool VisaRequired { get; set; }
        public int? AirTicketSerial { get; set; }
        public int? SalaryAdvanceSerial { get; set; }
        public int? VisaSerial { get; set; }
        public bool IsClosed { get; set; }
        public string SalaryAdvanceAttachment { get; set; }
        public string AirTicketAttachment { get; set; }
        public string VisaAttachment { get; set; }
        /// <summary>
        /// A nullable int here but a bool in SyncLogExceptionModel, so the value cannot be copied
        /// directly between them.
        /// </summary>
        public int? DepartmentApproval { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// The vacation DTO carries a from/to range and the resignation DTO a single date. The grid
        /// model flattens both into FromDate, ToDate and ResignationDate.
        /// </summary>
        public FollowVacationRequestDto FollowVacationRequests { get; set; }
        public FollowResignationRequestDto FollowResignationRequests { get; set; }
    }
    public class CloseFollowRequestModel
    {
        public bool IsClosed { get; set; }
        public int FollowRequestCode { get; set; }
    }
    /// <summary>
    /// Flat grid row: the follow request plus display names for employee, section and request type,
    /// with the vacation or resignation dates as top-level nullable fields.
    /// </summary>
    public class FollowRequestOutPutGridModel
    {
        public int FollowRequestCode { get; set; }
        public int RequestTypeCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string SectionName { get; set; }
        public string RequestTypeName { get; set; }
        public double? RequestCode { get; set; }
        public bool SalaryAdvanceRequired { get; set; }
        public bool AirTicketRequired { get; set; }
        public bool VisaRequired { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public DateTime? ResignationDate { get; set; }
        public int? AirTicketSerial { get; set; }
        public int? SalaryAdvanceSerial { get; set; }
        public int? VisaSerial { get; set; }
        public bool IsClosed { get; set; }
        public string SalaryAdvanceAttachment { get; set; }
        public string AirTicketAttachment { get; set; }
        public string VisaAttachment { get; set; }
        public int? MasterRequestSalaryAdvanceCode { get; set; }
        public int? DepartmentApproval { get; set; }
        public string DisclaimerApprovalName { get; set; }
    }
    public class EmployeeFollowRequestSearch
    {
        public int FollowRequestCode { get; set; }
        public int EmployeeCode { get; set; }
    }
    /// <summary>
    /// Optional filters are nullable ints or strings. The three Required flags and SrchIsClosed are
    /// plain bools, so they always carry a value (false by default) and cannot express "any".
    /// </summary>
    public class FollowRequestSearch
    {
        public int? SrchRequestTypeCode { get; set; }
        public int? SrchEmployeeCode { get; set; }
        public int SrchUserId { get; set; }
        public bool SalaryAdvanceRequired { get; set; }
        public bool AirTicketRequired { get; set; }
        public bool VisaRequired { get; set; }
        public bool SrchIsClosed { get; set; }
        public string SrchDivision { get; set; }
        public string SrchOrg6 { get; set; }
        public string SrchOrg5 { get; set; }
        /// <summary>
        /// Paging type from DALTATOArchitectureBase, written with its full name because this file
        /// has no using for that namespace.
        /// </summary>
        public DALTATOArchitectureBase.Paging.PagingRequest PagingRequest { get; set; }
    }
    public class FollowVacationRequestDto
    {
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
    public class FollowResignationRequestDto
    {
        public DateTime? ResignationDate { get; set; }
    }
    /// <summary>
    /// All three save models share one layout: the follow request code, the chosen serial, the
    /// attachment file name and its raw bytes in FileContent. Here the serial is a non-nullable
    /// int, unlike on FollowRequestModel.
    /// </summary>
    public class FollowRequestVisaModel
    {
        public int FollowRequestCode { get; set; }
        public int VisaSerial { get; set; }
        public string VisaAttachment { get; set; }
        public byte[] FileContent { get; set; }
    }
    public class FollowRequestAirTicketModel
    {
        public int FollowRequestCode { get; set; }
        public int AirTicketSerial { get; set; }
        public string AirTicketAttachment { get; set; }
        public byte[] FileContent { get; set; }
    }
    public class FollowRequestSalaryAdvanceModel
    {
        public int FollowRequestCode { get; set; }
        public int SalaryAdvanceSerial { get; set; }
        public string SalaryAdvanceAttachment { get; set; }
        /// <summary>
        /// Only the salary advance save model has this flag.
        /// </summary>
        public bool AddReportToAttachement { get; set; }
        public byte[] FileContent { get; set; }
    }
    /// <summary>
    /// Visa, air ticket and salary advance grid rows each have IsSelected as a per-row selection
    /// flag.
    /// </summary>
    public class FollowRequestVisaOutPutGridModel
    {
        public bool IsSelected { get; set; }
        public int Serial { get; set; }
        public int EmployeeCode { get; set; }
        public int VisaInOutDays { get; set; }
        public string VisaTypeName { get; set; }
        public string VisaInOutNumber { get; set; }
        public string VisaStatusName { get; set; }
        public DateTime VisaInOutissueDate { get; set; }
        public DateTime VisaInOutEndDate { get; set; }
    }
    /// <summary>
    /// Costs and counts are nullable doubles, so a missing value stays null instead of 0.
    /// </summary>
    public class FollowRequestAirTicketOutPutGridModel
    {
        public bool IsSelected { get; set; }
        public int Serial { get; set; }
        public int EmployeeCode { get; set; }
        public DateTime? ConsumptionDate { get; set; }
        public DateTime? ReturnDate { get; set; }
        public double? AdultCost { get; set; }
        public double? ChildCost { get; set; }
        public double? InfantCost { get; set; }
        public double? AdultCount { get; set; }
        public double? ChildCount { get; set; }
        public double? InfantCount { get; set; }
        public double? AirTicketConsumptionCount { get; set; }
        public double? TotalCoset { get; set; }
        public string MyComment { get; set; }
        public string AirTicketNumber { get; set; }
        public string AirlineName { get; set; }
        public string AirlinesCompanyName { get; set; }
    }
    /// <summary>
    /// Adds CantUpdate beside the selection flag and carries two date ranges: a period and a
    /// vacation period.
    /// </summary>
    public class FollowRequestSalaryAdvanceOutPutGridModel
    {
        public bool CantUpdate { get; set; }
        public bool IsSelected { get; set; }
        public int Serial { get; set; }
        public int EmployeeCode { get; set; }
        public DateTime? FormPeriodDate { get; set; }
        public DateTime? ToPeriodDate { get; set; }
        public DateTime? VacFormPeriodDate { get; set; }
        public DateTime? VacToPeriodDate { get; set; }
        public double? FinalAmount { get; set; }
        public DateTime? LiquidationDate { get; set; }
        public string LiquidationTypeDescription { get; set; }
        public string DuesTypeName { get; set; }
    }
}
