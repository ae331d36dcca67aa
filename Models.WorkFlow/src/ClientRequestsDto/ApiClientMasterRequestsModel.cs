/*
 * Carries a workflow master request between client and API, with validation and display metadata
 * on its fields and computed properties that read the loaded signatures and related records.
 * CreateFactory builds a new request stamped with the creator and client time.
 * SetFactoryBeforeEdit stamps modification data and decides CantEdit.
 * CreateFactoryForCancelRequest fills an existing instance for a cancel request. The
 * pending-approver properties look for the signature with Turn 0 and a pending status, and give
 * empty or null while DepartmentApproval is nonzero. The navigation properties must be filled by
 * the caller, and the computed properties mostly fall back to empty strings, null or false when
 * they are missing.
 */
using System;
using System.Collections.Generic;
using Models.BasicData;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Models.Base.Resources;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;


namespace Models.WorkFlow.ClientRequestsDto
{
    public class ApiClientMasterRequestsModel
    {
        
        public string SectionCode { get; set; }
        public int? MasterRequestCode { get; set; }
        public int? MasterRequestNo { get; set; }
        public int RequestTypeCode { get; set; }
        public int FromBranchCode { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = "BranchLabel")]
        [Required(ErrorMessageResourceType = typeof(CommonRes), ErrorMessageResourceName = "BranchLabel")]
        public int ToBranchCode { get; set; }
        public int FromTrackCode { get; set; }
        public int ToTrackCode { get; set; }
        public bool IsFromMobile { get; set; }
        public bool IsSynced { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "RequestDateLabel")]
        public DateTime? RequestDate { get; set; }
        /// <summary>
        /// RequestDateHijri must be present and must pass the HijriDate format check; its format
        /// error message comes from ValidationMessageRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "HijriDate")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "Type")]
        public byte MainType { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "CommentLabel")]
        public string Notes { get; set; }
        public bool? Canceled { get; set; }
        public int? CancelRequestNumber { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeCode { get; set; }       
        [Display(ResourceType = typeof(WFCommonRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public bool TrackCanceledExist { get; set; }           
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// SetFactoryBeforeEdit sets this to true, and nothing in this class sets it back to false.
        /// </summary>
        public bool CantEdit { get; set; }
        public string TrackName { get; set; }
        /// <summary>
        /// True when at least one signature has Approved 1 or 2. A null or empty list gives false,
        /// because the null-conditional result is compared with true.
        /// </summary>
        public bool HaveAnyApproval => WfMasterRequestsSignatures?.Any(s => s.Approved == 1 || s.Approved == 2) == true;
        public bool IsApplyDuplicate { get; set; }
        public string CostCenter { get; set; }
        public string DepartmentName { get; set; }
        /// <summary>
        /// Name of the approver whose turn it is: the first signature with Turn 0 and a Pending
        /// status. With an empty signature list, a request type whose DisplayUserName is 0 gives
        /// null, because that branch does not check Count. Any other setting reaches the last
        /// branch and gives an empty string.
        /// </summary>
        public string UserPendingName
        {
            get
            {
                if (DepartmentApproval != 0)
                    return string.Empty;
                // When the request type's DisplayUserName is 0 the approver is shown by the linked
                // employee's name, otherwise by the security user's own name. A missing linked
                // employee yields a null name.
                if (WfMasterRequestsSignatures != null && RequestTypeCodeNavigation != null && RequestTypeCodeNavigation.DisplayUserName == 0)
                {
                    var nextPending = WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending);
                    return nextPending?.UserCodeNavigation?.EmployeeCodeNavigation?.Name;
                }
                else if (WfMasterRequestsSignatures != null && WfMasterRequestsSignatures.Count > 0)
                {
                    var nextPending = WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending);
                    return nextPending?.UserCodeNavigation?.Name;
                }
                else
                    return string.Empty;
            }
            
        }
        /// <summary>
        /// Arabic counterpart of UserPendingName, reading Arabic_Name from the same employee or
        /// user. Assigning it has no effect, because the value is always computed.
        /// </summary>
        public string UserPendingNameAr
        {
            get
            {
                if (DepartmentApproval != 0)
                    return string.Empty;
                if (WfMasterRequestsSignatures != null && RequestTypeCodeNavigation != null && RequestTypeCodeNavigation.DisplayUserName == 0)
                {
                    var nextPending = WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending);
                    return nextPending?.UserCodeNavigation?.EmployeeCodeNavigation?.Arabic_Name;
                }
                else if (WfMasterRequestsSignatures != null && WfMasterRequestsSignatures.Count > 0)
                {
                    var nextPending = WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending);
                    return nextPending?.UserCodeNavigation?.Arabic_Name;
                }
                else
                    return string.Empty;
            }
            set { }
        }
        /// <summary>
        /// Null when DepartmentApproval is nonzero, when the list is null, or when no signature has
        /// Turn 0 and a Pending status. The Any check ensures UserCode is only read from a match.
        /// </summary>
        public int? UserPendingCode
        {
            get
            {
                if (DepartmentApproval != 0)
                    return null;
                if (WfMasterRequestsSignatures != null)
                {
                    if (WfMasterRequestsSignatures.Any(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending))
                    {
                        return WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == (byte)ReqStatuses.Pending).UserCode;
                    }
                }
                
                return null;
            }
        }
        public string UserNamePendingOn { get; set; }
        /// <summary>
        /// The English and Arabic status names come from WfRequestStatus and are empty when it is
        /// not loaded.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName => WfRequestStatus != null ? WfRequestStatus.RequestStatusNameEn : String.Empty;
        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalNameAr => WfRequestStatus != null ? WfRequestStatus.RequestStatusName : String.Empty;
        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName => EmployeeCodeNavigation != null ? EmployeeCodeNavigation.Name : String.Empty;
        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeNameAr => EmployeeCodeNavigation != null ? EmployeeCodeNavigation.Arabic_Name : String.Empty;
         public string Filebase64 { get; set; }
        public bool IsEdit { get;set; }
        /// <summary>
        /// Actions are allowed only in edit mode and only while no signature carries an approval.
        /// </summary>
        public bool CanTakeAction => (IsEdit && !HaveAnyApproval);
        public string AddByName { get; set; }
        public string PositionName { get; set; }
        public string SectionName { get; set; }
        public string CreatedByUser { get; set; }
        /// <summary>
        /// Builds an Add-type request with DepartmentApproval 0, using one client time and one
        /// Hijri string for both the creation and the request dates. A null currentEmployeeCode is
        /// stored as EmployeeCode 0, not as null.
        /// </summary>
        public static ApiClientMasterRequestsModel CreateFactory(int currentUserCode, int? currentEmployeeCode, DateTime clientDateTime, string dateHijri)
        {
            return new ApiClientMasterRequestsModel
            {
                MainType = (int)ReqTypes.Add,
                DepartmentApproval = 0,
                CreatedBy = currentUserCode,
                CreationDate = clientDateTime,
                CreationDateHijri = dateHijri,                
                RequestDate = clientDateTime,
                RequestDateHijri = dateHijri,
                EmployeeCode = currentEmployeeCode ?? default(int)
            };
        }


        /// <summary>
        /// TrackCodeNavigation is read without a null check, so it must be loaded before this call.
        /// A null EmployeeCode becomes 0.
        /// </summary>
        public void SetFactoryBeforeEdit(int currentUserCode, DateTime clientDateTime, string dateHijri, Languages language)
        {
            EmployeeCode = EmployeeCode != null ? EmployeeCode : 0;
            ModifiedBy = currentUserCode;
            ModificationDate = clientDateTime;
            ModificationDateHijri = dateHijri;
            TrackName = language == Languages.Arabic ? TrackCodeNavigation.TrackName : TrackCodeNavigation.TrackNameEn;
            // Editing is blocked once any signature is approved, when the request is not an Add,
            // or when the editor is not the creator. For example, user 7 editing a request with
            // CreatedBy 5 gets CantEdit true.
            if (HaveAnyApproval || MainType != (byte)ReqTypes.Add || CreatedBy != currentUserCode)
            {
                CantEdit = true;
            }
        }
        /// <summary>
        /// Turns id into MasterRequestCode and stamps the current user and client time as the
        /// creation data. Every other field keeps the value it already held.
        /// </summary>
        public void CreateFactoryForCancelRequest(int id, int currentUserCode, DateTime clientDateTime, string dateHijri, string sectionCode)
        {
            MasterRequestCode = id;
            CreatedBy = currentUserCode;
            CreationDate = clientDateTime;
            CreationDateHijri = dateHijri;
            SectionCode = sectionCode;
        }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        public virtual ApiRequestTypeModel RequestTypeCodeNavigation { get; set; }
        public virtual WFCostCenterModel CostCenterNavigation { get; set; }
        public virtual ApiSecurityUserModel CreatedByNavigation { get; set; }
        public virtual ApiEmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual ApiSecurityUserModel ModifiedByNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        /// <summary>
        /// HaveAnyApproval and the pending-approver properties read this list. Leaving it null
        /// makes them report no approval and no pending user.
        /// </summary>
        public List<ApiClientMasterRequestsSignatureModel> WfMasterRequestsSignatures { get; set; }
        public virtual List<ApiClientMasterRequestsFileModel> WfMasterRequestsFiles { get; set; }
        public virtual ClientTransferRequestModel TransferRequestNavigations { get; set; }
        public virtual ClientTaskForceRequestModel TaskForceRequestNavigations { get; set; }        
        public virtual ApiBranchModel ToBranchCodeNavigation { get; set; }
        public virtual ApiBranchModel FromBranchCodeNavigation { get; set; }
    }
}
