/*
 * Carries one signature step of a rest-day compensation request to and from the API. It also holds
 * the request's dates, factor, compensation results and signer names, plus nested objects:
 * employee details, the request itself, the signing user, the request status and a cost-center
 * list. Unlike the overtime API model, this model holds the request and record dates directly, so
 * its two date strings never depend on a nested object. Labels and validation messages come from
 * resource classes.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    using System;

    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CompensationRequestFinalDayRestSignatureApiModel : IAuditModel
    {
        public long CompensationRequestFinalDayRestSignatureId { get; set; }
        public long CompensationRequestForADayOfRestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }

        /// <summary>
        /// Required fails only while the value is null, so a value of 0 passes. The label and
        /// message names are looked up in CompensationRequestForADayOfRestRes.
        /// </summary>
        [Display(Name = "CompensationDayAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationDayAfterFactorRequired")]
        public double? CompensationDayAfterFactor { get; set; }

        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public string Email { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is default(DateTime), which RecordAddDateStr turns into
        /// 0001-01-01 under a Gregorian culture.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// Both strings are formatted again on every read and never come back empty. Their digits
        /// follow the current culture's calendar.
        /// </summary>
        public string RequestDateStr => RequestDate.ToString("yyyy-MM-dd");
        public string RecordAddDateStr => RecordAddDate.ToString("yyyy-MM-dd");

        public string CompensationType { get; set; }
        public int AllowanceType { get; set; }
        public string AllowanceTypeName { get; set; }
        public double Factor { get; set; }
        public byte FactorTypeCode { get; set; }
        public string FactorTypeName { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public string HRApprovalName { get; set; }
        public byte FinalApproval { get; set; }

        [Display(Name = "CostCenterLabel", ResourceType = typeof(Resources.MonthlyEffectRequestRes))]
        public string CostCenter { get; set; }

        [Display(Name = "CompensationBalanceAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationBalanceAfterFactor { get; set; }

        /// <summary>
        /// The key looked up in the resource class is the string CompensationMoneyeAfterFactorLabel
        /// as written, so renaming the property leaves the lookup unchanged.
        /// </summary>
        [Display(Name = "CompensationMoneyeAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationMoneyAfterFactor { get; set; }

        [Display(Name = "CompensationOverTimeAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationOverTimeAfterFactor { get; set; }

        public int? UserTypeCode { get; set; }
        public string RequestStatusName { get; set; }

        public double? WorkFromAttandance { get; set; }
        public string AcTimeIn { get; set; }
        public string AcTimeOut { get; set; }
        public bool OutofattendanceMachine { get; set; }
        public string MsgCompensationDependOn { get; set; }
        public string WorkingHourAttandance { get; set; }
        public List<CostCenterModel> CostCenterListDto { get; set; }
        public bool FromSaveIndex { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
        /// <summary>
        /// Declared virtual, unlike the other nested objects, so a derived type can override it.
        /// </summary>
        public virtual CompensationRequestForADayOfRestApiModel CompensationRequestForAdayOfRest { get; set; }
        public SecurityUserModel UserCodeNavigation { get; set; }
        public ApiRequestStatusModel WfRequestStatus { get; set; }

    }
}
