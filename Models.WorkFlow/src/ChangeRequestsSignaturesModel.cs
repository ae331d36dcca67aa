/*
 * Carries one flattened row for a list of request signatures. Shared request data such as dates,
 * users, department, request type and employee sits beside fields that only some request kinds
 * fill. Optional navigations point to the request-specific models. Dates use a yyyy-MM-dd format,
 * and several read-only properties turn TimeSpan values into hour-and-minute text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class ChangeRequestsSignaturesModel
    {
        /// <summary>
        /// ApplyFormatInEditMode makes the yyyy-MM-dd pattern apply inside edit controls too, not
        /// only in read-only display; the same holds for every date below with this attribute.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? RequestDate { get; set; }
        public byte MainType { get; set; }
        public int? Turn { get; set; }
        public string PendingUserName { get; set; }
        public string UserName { get; set; }

        public bool IsSelected { get; set; }

        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public string GeneralTypeName { get; set; }
        /// <summary>
        /// Long key of the signature row, wider than the int codes used elsewhere in this model.
        /// </summary>
        public long RequestSignatureCode { get; set; }

        public int OldUserCode { get; set; }

        public string TrackName { set; get; }

        public int RequestTypeCode { set; get; }

        public string RequestTypeName { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeCode { set; get; }


        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { set; get; }


        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? FromDate { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ToDate { set; get; }


        public string PermissionStatus { set; get; }
        public string PermissionType { set; get; }

        /// <summary>
        /// Both are non-nullable TimeSpan values, so when unset they are zero and their formatted
        /// forms read 00:00.
        /// </summary>
        public TimeSpan TimeFrom { set; get; }
        public TimeSpan TimeTo { set; get; }
        /// <summary>
        /// The doubled backslash produces \: in the format string, which escapes the colon for
        /// TimeSpan formatting. Because hh is only the hours component, 9 h 5 min prints 09:05 and
        /// 1 day 2 h 30 min prints 02:30, dropping the day.
        /// </summary>
        public string TimeFromFormatted => $"{TimeFrom:hh\\:mm}";
        public string TimeToFormatted => $"{TimeTo:hh\\:mm}";

        public DateTime? RequestDateTo { set; get; }

        public double HoursCount { set; get; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "ActualMinuteLabel")]
        public double? ActualMinutes { set; get; }

        /// <summary>
        /// Non-nullable, so when no ticket data is set it holds DateTime.MinValue and formats as
        /// that year-one minimum. The same applies to TicketToDate, EventDateFrom, EffectDate and
        /// CreationDate.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime TicketFromDate { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime TicketToDate { set; get; }

        public string AirTicketConditionName { set; get; }
        public string GoingAirlineName { set; get; }
        public string BackAirlineName { set; get; }
        public TimeSpan RequestTime { set; get; }
        /// <summary>
        /// Same hh\:mm conversion as TimeFromFormatted, applied to RequestTime.
        /// </summary>
        public string RequestTimeFormatted => $"{RequestTime:hh\\:mm}";
        public byte Direction { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? PostingDate { set; get; }

        public string ResignationName { get; set; }
        public string Comment { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime EventDateFrom { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? EventDateTo { set; get; }
        public string EventLocation { set; get; }
        public int? AttendeesCount { set; get; }

        public double? LoanAmount { set; get; }
        public string LoanType { set; get; }
        public double NumberOfInstallments { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime EffectDate { set; get; }
        public string PromotionReasonName { set; get; }

        public string MaintenanceType { set; get; }
        public string Notes { set; get; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { set; get; }

        public string PenaltyName { set; get; }

        /// <summary>
        /// Virtual navigations to request-specific models; this class assigns none of them, so each
        /// stays null until something sets it.
        /// </summary>
        public virtual CombinedVacationsRequestModel CombinedVacationsRequest { set; get; }
        public virtual NewEmployeesRequestModel NewEmployeesRequest { set; get; }
        public virtual BonusRequestModel BonusesRequest { set; get; }
        public virtual VehiclesRequestModel VehiclesRequest { set; get; }
        public virtual GeneralsRequestModel GeneralsRequest { set; get; }
        public virtual CompensationRequestForADayOfRestModel CompensationRequest { set; get; }
        public virtual NewJobRequestModel NewJobRequest { set; get; }
        public virtual MonthlyEffectsRequestModel MonthlyEffectsRequest { set; get; }
        public virtual ResidenceRequestModel ResidenceRequest { set; get; }
        public virtual FinancialPaymentRequestModel FinancialPaymentRequest { set; get; }
        public virtual FinancialPaymentHrRequestForChangeSignaturesModel FinancialPaymentHrRequest { set; get; }
        public virtual StoreTransactionRequestsModel StoreTransactionRequests { set; get; }
    }
}
