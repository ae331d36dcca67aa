/*
 * Holds the header shared by workflow requests, mapped to table dbo.WF_MasterRequests with
 * MasterRequestCode as its key. It carries the track, the request date in Gregorian and Hijri
 * form, type and approval state, creation and change audit data, and name strings such as
 * TrackName and EmployeeName beside the codes they go with. Each request kind hangs off it through
 * its own property, such as WF_TransferRequest. Signatures, conditions and files come as lists,
 * and ParentRequestNavigation points to another master request.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MasterRequests", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    public class MasterRequestsModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable here, unlike the int MasterRequestCode in the child models that
        /// point back to this row.
        /// </summary>
        public int? MasterRequestCode { get; set; }
        public int? RequestTypeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "TrackName")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Required makes a null date fail validation. The display format shows the date as a
        /// four-digit year, month and day joined by dashes, in edit fields as well.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "RequestDateLabel")]
        public DateTime? RequestDate { get; set; }

        /// <summary>
        /// Checked twice: Required rejects a missing string, and the HijriDate attribute adds its
        /// own check. That check reports MsgInvalidHijriDateFormat from ValidationMessageRes when
        /// it fails.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "HijriDate")]
        [HijriDate(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "Type")]
        public byte MainType { get; set; }


        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }


        /// <summary>
        /// MaxLength set to Int32.MaxValue puts no practical cap on the length of the note.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue)]
        public string Notes { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when never set.
        /// </summary>
        public bool? Canceled { get; set; }
        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// Hijri dates are kept as strings beside their DateTime forms. Nothing in this class
        /// derives one from the other, so code that sets one must set its partner too.
        /// </summary>
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public bool ProvideWorkflowAtAnyTime { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string CreatedByUser { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        public string DepartmentName { get; set; }
        public string UserPendingName { get; set; }
        public string TrackName { get; set; }
        /// <summary>
        /// Fields for one signature, kept beside the full WF_MasterRequestsSignature list below.
        /// </summary>
        public int MasterRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string EmployeeCodes { get; set; }
        public bool TrackCanceledExist { get; set; }
        public string FileName { get; set; }
        public bool CantEdit { get; set; }
        public int? UserTypeCode { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        public string CostCenterName { get; set; }
        public int? MasterRequestNo { get; set; }
        public bool IsFromMobile { get; set; }



        public virtual SecurityUserModel CreationSecurityUser { get; set; }
        public virtual SecurityUserModel ModificationSecurityUser { get; set; }


        /// <summary>
        /// One row for each signature step and each condition of this request.
        /// </summary>
        public List<MasterRequestsSignatureModel> WF_MasterRequestsSignature { get; set; }
        public List<MasterRequestsConditionModel> WF_MasterRequestsCondition { get; set; }
        public virtual TrackModel WF_Track { get; set; }

        /// <summary>
        /// One property for each request kind. Only WF_ChangeEmployeeDataRequest is a list; the
        /// others are single records.
        /// </summary>
        public TransferRequestModel WF_TransferRequest { get; set; }
        public NewJobRequestModel WF_NewJobRequest { get; set; }
        public MonthlyEffectsRequestModel WF_MonthlyEffectsRequest { get; set; }
        public BonusRequestModel WF_BonusesRequest { get; set; }
        public StoreTransactionRequestsModel WF_StoreTransactionRequests { get; set; }
        public virtual MaintenancesRequestModel WF_MaintenancesRequest { get; set; }
        public virtual VehiclesRequestModel WF_VehiclesRequest { get; set; }
        public virtual GeneralsRequestModel WF_GeneralsRequest { get; set; }
        public virtual ResidenceRequestModel WF_ResidenceRequest { get; set; }
        public virtual FinancialPaymentRequestModel WF_FinancialPaymentRequest { get; set; }
        public virtual FinancialPaymentHrRequestModel WF_FinancialPaymentHrRequest { get; set; }
        public virtual List<ChangeEmployeeDataRequestModel> WF_ChangeEmployeeDataRequest { get; set; }
        public virtual ReimbursementRequestModel WF_ReimbursementRequest { get; set; }
        public virtual HireCandidateRequestModel WF_HireCandidateRequest { get; set; }
        public virtual TaskForceRequestModel WF_TaskForceRequest { get; set; }

        /// <summary>
        /// Refers to another MasterRequestsModel, so one request can point to a parent request.
        /// </summary>
        public virtual MasterRequestsModel ParentRequestNavigation { get; set; }

        /// <summary>
        /// Files attached to the request as a whole, apart from files attached to single
        /// signatures.
        /// </summary>
        public List<MasterRequestsFileModel> WF_MasterRequestsFiles { get; set; }
    }
}
