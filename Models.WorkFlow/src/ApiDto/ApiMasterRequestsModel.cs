/*
 * Holds one workflow master request as exchanged through the API, on top of the fields inherited
 * from AcademicTrackModel. CreateFactory builds a new request stamped with its creator and time.
 * SetFactoryBeforeEdit stamps the modification, resolves the track name and decides CantEdit.
 * CreateFactoryForCancelRequest points an object at an existing request code and restamps its
 * creation. Read-only properties derive display values from the attached navigation objects: the
 * pending signer from WfMasterRequestsSignatures, status, employee and cost center names, and
 * time-sheet figures. A long block of navigation properties carries the detail data for the
 * different request kinds.
 */
using Models.Base;
using Models.Base.Resources;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.AcademicDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Models.WorkFlow.ApiDto
{
    public class ApiMasterRequestsModel : AcademicTrackModel
    {

        /// <summary>
        /// Creation and request dates both receive clientDateTime and the same Hijri string.
        /// MainType and DepartmentApproval start at 0, and a null currentEmployeeCode is stored as
        /// 0. For example, (12, null, now, h) gives CreatedBy 12 and EmployeeCode 0.
        /// MasterRequestCode is not set, so it stays null.
        /// </summary>
        public static ApiMasterRequestsModel CreateFactory(int currentUserCode,
            int? currentEmployeeCode, DateTime clientDateTime, string dateHijri) => new ApiMasterRequestsModel
            {
                MainType = 0,
                DepartmentApproval = 0,
                CreatedBy = currentUserCode,
                CreationDate = clientDateTime,
                CreationDateHijri = dateHijri,
                RequestDate = clientDateTime,
                RequestDateHijri = dateHijri,
                EmployeeCode = currentEmployeeCode ?? 0,
            };

        /// <summary>
        /// TrackCodeNavigation must already be loaded, because its names are read directly and a
        /// null navigation throws NullReferenceException. Any language other than Arabic gets the
        /// English track name.
        /// </summary>
        public void SetFactoryBeforeEdit(int currentUserCode, DateTime clientDateTime,
            string dateHijri, Languages language)
        {
            // Turns a missing employee code into 0 before the object goes back out for editing.
            this.EmployeeCode = this.EmployeeCode ?? 0;
            this.ModifiedBy = currentUserCode;
            this.ModificationDate = clientDateTime;
            this.ModificationDateHijri = dateHijri;
            this.TrackName = language == Languages.Arabic ? this.TrackCodeNavigation.TrackName : this.TrackCodeNavigation.TrackNameEn;

            // Locks editing once any signature counts as approved, when MainType is not 0, or when
            // the editor is not the creator. For example, CreatedBy 5 with currentUserCode 7 locks
            // the request even with no approvals. CantEdit is only ever set to true here and never
            // cleared, so a flag that is already set stays set.
            if (HaveAnyApproval || MainType != 0 || CreatedBy != currentUserCode)
            {
                CantEdit = true;
            }
        }

        /// <summary>
        /// Only MasterRequestCode and the creation stamp are overwritten. Every other field keeps
        /// whatever the object already held.
        /// </summary>
        public void CreateFactoryForCancelRequest(int id, int currentUserCode, DateTime clientDateTime, string dateHijri)
        {
            this.MasterRequestCode = id;
            this.CreatedBy = currentUserCode;
            this.CreationDate = clientDateTime;
            this.CreationDateHijri = dateHijri;
        }

        #region Basic Property
        /// <summary>
        /// Nullable, so a model built by CreateFactory carries no code until one is assigned.
        /// </summary>
        public int? MasterRequestCode { get; set; }
        public int? MasterRequestNo { get; set; }
        public int RequestTypeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "TrackName")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Nullable, so Required rejects a missing date. The yyyy-MM-dd format applies in edit mode
        /// as well.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = "RequestDateLabel")]
        public DateTime? RequestDate { get; set; }

        /// <summary>
        /// Must be present and must pass the HijriDate attribute. Each check reports its own
        /// resource message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = "HijriDate")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes),
            ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "Type")]
        public byte MainType { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "DetailsLabel")]
        public string Notes { get; set; }
        public bool? Canceled { get; set; }
        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        public string CreatedByUser { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public bool TrackCanceledExist { get; set; }
        public string CreationDateHijri { get; set; }
        public bool DisplayFromSig { get; set; }
        public byte LocationCode { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        /// <summary>
        /// Written only by SetFactoryBeforeEdit. Its default is false.
        /// </summary>
        public bool CantEdit { get; set; }
        /// <summary>
        /// Filled by SetFactoryBeforeEdit from TrackCodeNavigation according to the language.
        /// </summary>
        public string TrackName { get; set; }
        /// <summary>
        /// False when the signature list is null or empty. Only Approved values 1 and 2 count. For
        /// example, values {0, 0, 2} give true and {0, 0} give false.
        /// </summary>
        public bool HaveAnyApproval => WfMasterRequestsSignatures != null &&
                                       WfMasterRequestsSignatures.Any(s => s.Approved == 1 || s.Approved == 2);
        public bool ProvideWorkflowAtAnyTime { get; set; }
        public bool IsApplyDuplicate { get; set; }
        public string EmployeeCodes { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes),
        Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
        public string EmployeeFullName { get; set; }
        #endregion
        #region For Excel
        /// <summary>
        /// Both cost center name properties fall back to an empty string when CostCenterNavigation
        /// is null.
        /// </summary>
        public string CostCenterNameEn
        {
            get
            {
                return CostCenterNavigation != null ? CostCenterNavigation.Name : string.Empty;
            }
        }

        public string CostCenterNameAr
        {
            get
            {
                return CostCenterNavigation != null ? CostCenterNavigation.Arabic_Name : string.Empty;
            }
        }
        public virtual WFCostCenterModel CostCenterNavigation { get; set; }

        public virtual ApiSecurityUserModel CreatedByNavigation { get; set; }
        /// <summary>
        /// Two different EmployeeModel types are in scope, so each is fully qualified. This one
        /// comes from BasicData, while EmployeeInfo uses the Personal one.
        /// </summary>
        public virtual Models.BasicData.EmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual ApiSecurityUserModel ModificationSecurityUser { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        public virtual ApiRequestTypeModel RequestTypeCodeNavigation { get; set; }
        public List<ApiMasterRequestsSignatureModel> WfMasterRequestsSignatures { get; set; }
        /// <summary>
        /// The checks run in order. A non-zero DepartmentApproval gives an empty string. If the
        /// request type's DisplayUserName is 0, the name comes from the employee record of the
        /// first signature with Turn 0 and Approved 0. Otherwise the signer user's own Name is
        /// used. If RequestTypeCodeNavigation is null but signatures exist, the user-name branch
        /// applies. For example, with signatures {Turn 1, Approved 0} and {Turn 0, Approved 0},
        /// only the second one qualifies.
        /// </summary>
        public string UserPendingName
        {
            get
            {
                if (DepartmentApproval != 0)
                {
                    return string.Empty;
                }

                //if request tracking from employee table
                else if (WfMasterRequestsSignatures != null &&
                    RequestTypeCodeNavigation != null &&
                    RequestTypeCodeNavigation.DisplayUserName == 0)
                {
                    // The null-conditional chain returns null, not an empty string, when no
                    // signature qualifies or a navigation along the path is missing.
                    return WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == 0)?
                        .UserCodeNavigation?.EmployeeCodeNavigation?.Name;
                }
                else if (WfMasterRequestsSignatures != null && WfMasterRequestsSignatures.Count > 0)
                {
                    return WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == 0)?
                        .UserCodeNavigation?.Name;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Mirrors UserPendingName but reads Arabic_Name at each step. The setter ignores anything
        /// assigned, so the getter always recomputes the value.
        /// </summary>
        public string UserPendingNameAr
        {
            get
            {
                if (DepartmentApproval != 0)
                {
                    return string.Empty;
                }

                //if request tracking from employee table
                else if (WfMasterRequestsSignatures != null &&
                    RequestTypeCodeNavigation != null &&
                    RequestTypeCodeNavigation.DisplayUserName == 0)
                {
                    return WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == 0)?
                        .UserCodeNavigation?.EmployeeCodeNavigation?.Arabic_Name;
                }
                else if (WfMasterRequestsSignatures != null && WfMasterRequestsSignatures.Count > 0)
                {
                    return WfMasterRequestsSignatures.FirstOrDefault(w => w.Turn == 0 && w.Approved == 0)?
                        .UserCodeNavigation?.Arabic_Name;
                }
                return string.Empty;
            }
            set { }
        }
        /// <summary>
        /// Returns null when DepartmentApproval is not 0 or when no signature has both Turn 0 and
        /// Approved 0. Otherwise it returns the UserCode of the first such signature.
        /// </summary>
        public int? UserPendingCode
        {
            get
            {
                if (DepartmentApproval != 0)
                {
                    return null;
                }
                if (WfMasterRequestsSignatures != null
                    &&
                    WfMasterRequestsSignatures.Any(w => w.Turn == 0 && w.Approved == 0)
                    )
                {
                    // The preceding Any check guarantees that FirstOrDefault finds a match, so
                    // reading UserCode cannot hit null.
                    return WfMasterRequestsSignatures.FirstOrDefault
                        (w => w.Turn == 0 && w.Approved == 0).UserCode;
                }

                return null;
            }
        }
        /// <summary>
        /// A plain stored value, independent of the computed UserPendingName.
        /// </summary>
        public string UserNamePendingOn { get; set; }

        /// <summary>
        /// The English status name comes from WfRequestStatus, and the Arabic variant below reads
        /// RequestStatusName. Both return an empty string when no status is attached.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes),
        Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName
        {
            get
            {
                return WfRequestStatus != null ? WfRequestStatus.RequestStatusNameEn : string.Empty;
            }
        }

        [Display(ResourceType = typeof(WFCommonRes),
        Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalNameAr
        {
            get
            {
                return WfRequestStatus != null ? WfRequestStatus.RequestStatusName : string.Empty;
            }
        }

        /// <summary>
        /// Read from EmployeeCodeNavigation, not EmployeeInfo. It returns an empty string when the
        /// navigation is missing.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName
        {
            get
            {
                return EmployeeCodeNavigation != null ? EmployeeCodeNavigation.Name : string.Empty;
            }
        }

        [Display(ResourceType = typeof(WFCommonRes),
        Name = "EmployeeNameLabel")]
        public string EmployeeNameAr
        {
            get
            {
                return EmployeeCodeNavigation != null ? EmployeeCodeNavigation.Arabic_Name : string.Empty;
            }
        }
        public string GeneralTypeName { get; set; }
        #endregion

        #region Exchange List To Single ModelView
        /// <summary>
        /// Each navigation holds the detail data of one kind of request. Some are single objects
        /// and some are lists. They are carried as attached data and nothing in this class reads
        /// them.
        /// </summary>
        public virtual List<ApiMasterRequestsFileModel> WfMasterRequestsFiles { get; set; }
        public virtual List<TimeSheetRequestDetailModel> TimeSheetRequestDetail { get; set; }
        public virtual AcademicAwardModel AcademicAward { get; set; }
        public virtual AcademicResearchProfileModel AcademicResearchProfile { get; set; }
        public virtual AcademicPublicationModel AcademicPublication { get; set; }
        public virtual AcademicScientificActivityModel AcademicScientificActivity { get; set; }
        public virtual AcademicCommitteeModel AcademicCommittee { get; set; }
        public virtual AcademicProfDevCommunityServiceModel AcademicProfessionalDevelopmentCommunityService { get; set; }
        public virtual AcademicSponserModel AcademicSponser { get; set; }
        public virtual AcademicCoExtraCurricularActivityModel AcademicCoExtraCurricularActivity { get; set; }
        public virtual AcademicPgSupervisionModel AcademicPgsupervision { get; set; }
        public virtual AcademicStructInstCapBuildExpansionModel AcademicStructInstCapBuildExpansion { get; set; }
        public virtual NewSectionDepartRequestModel NewSectionDepartRequest { get; set; }
        public virtual ChangeSectionDepartRequestModel ChangeSectionDepartRequest { get; set; }
        public virtual MedicalInsuranceRegisterRequestModel MedicalInsuranceRequest { get; set; }
        public virtual ScholarshipRequestModel ScholarshipRequest { get; set; }
        public virtual PrintBusinessCardRequestModel PrintBusinessCardRequest { get; set; }
        public virtual BackToWorkRequestModel BackToWorkRequest { get; set; }
        public virtual JobOfferRequestModel JobOfferRequest { get; set; }
        public virtual BonusRequestModel BonusesRequestNavigations { get; set; }
        public virtual List<BonusTypeModel> BonusTypeList { get; set; }
        public virtual IntroductionLetterRequestModel IntroductionLetterRequest { get; set; }
        public virtual MedicalInquiryRequestModel MedicalInquiryRequest { get; set; }
        public virtual ApiReimbursementRequestModel ReimbursementRequest { get; set; }
        public virtual List<ChangeEmployeeDataRequestModel> ChangeEmployeeDataRequest { get; set; }
        public virtual PurchasesRequestModel PurchasesRequest { get; set; }
        public virtual PurchasesRequestDetailsModel PurchasesRequestDetails { get; set; }
        public virtual ConslidatedPurchasesRequestModel ConslidatedPurchasesRequest { get; set; }
        /// <summary>
        /// Self-referencing, so a request can carry its parent request as a full model.
        /// </summary>
        public virtual ApiMasterRequestsModel ParentRequestNavigation { get; set; }
        public virtual List<TargetRequestModel> TargetRequestNavigations { get; set; }
        public virtual AssignmentRequestModel AssignmentRequestNavigations { get; set; }
        public virtual RenewContractRequestModel RenewContractRequestNavigations { get; set; }
        public virtual ManpowerBudgetRequestModel WF_ManpowerBudgetRequestNavigations { get; set; }
        public virtual VehiclesRequestModel VehiclesRequestNavigations { get; set; }
        public virtual MaintenancesRequestModel MaintenancesRequestNavigations { get; set; }
        public virtual GeneralsRequestModel GeneralsRequestNavigations { get; set; }
        public virtual NewJobRequestModel NewJobRequestNavigations { get; set; }
        public virtual FinancialPaymentRequestModel FinancialPaymentRequestNavigations { get; set; }
        public virtual FinancialPaymentHrRequestModel FinancialPaymentHrRequestNavigations { get; set; }
        public virtual TransferRequestModel TransferRequestNavigations { get; set; }
        public virtual HousingEmployeeRequestModel HousingEmployeeRequestNavigations { get; set; }
        public virtual EmployeeDelegationRequestModel EmployeeDelegationRequestNavigations { get; set; }
        public virtual SocialCareRequestModel SocialCareRequestNavigations { get; set; }
        public virtual ApiResidenceRequestViewModel ResidenceRequestNavigations { get; set; }
        public virtual TaskForceRequestModel TaskForceRequestNavigations { get; set; }
        public virtual MonthlyEffectsRequestModel MonthlyEffectsRequestNavigations { get; set; }
        public virtual HireCandidateRequestModel WF_HireCandidateRequest { get; set; }
        public virtual FingerAreaEmployeeRequestModel FingerAreaEmployeeRequestNavigations { get; set; }
        public virtual SalaryAdvanceRequestModel SalaryAdvanceRequestNavigations { get; set; }
        public List<MasterRequestsSignatureFileModel> MasterRequestsSignatureFiles { get; set; }
        public Models.Personal.EmployeeModel EmployeeInfo { get; set; }
        public List<TypeResidencyFeesModel> ResidencyFees { get; set; }
        public virtual List<MasterRequestsConditionModel> WfMasterRequestsConditionNaviagtions { get; set; }
        public virtual ApiStoreTransactionRequestsModel StoreTransactionRequestNavigations { get; set; }
        public virtual RehireEmployeeRequestModel WF_RehireEmployeeRequestNavigation { get; set; }
        public virtual List<TrainingCourseRequestModel> TrainingCourseRequestNavigation { get; set; }
        public virtual HelpdeskRequestModel HelpdeskRequestNavigation { get; set; }
        public virtual HealthCertificateRequestModel HealthCertificateRequestNavigations { get; set; }
        #endregion


        public List<ContractModel> ContractList { get; set; }
        public List<MonthlyEffectTypeApiModel> MonthlyEffectTypeList { get; set; }
        public string GeneralRequestCategortyNameEn { get; set; }
        public string GeneralRequestCategortyNameAr { get; set; }
        /// <summary>
        /// Takes CalculatedByCode from the first detail row only and returns 0 for a null or empty
        /// list. For example, rows with codes 3 and 4 give 3.
        /// </summary>
        public int TimeSheetCalculatedByCode
        {
            get
            {
                return (TimeSheetRequestDetail != null && TimeSheetRequestDetail.Count > 0) ?
               TimeSheetRequestDetail.Select(x => x.CalculatedByCode).FirstOrDefault() : 0;
            }
        }
        /// <summary>
        /// Adds up Amount across all detail rows as doubles and returns 0 for a null or empty list.
        /// For example, 1.5 and 2.25 give 3.75.
        /// </summary>
        public double TimeSheetAmount
        {
            get
            {
                return (TimeSheetRequestDetail != null && TimeSheetRequestDetail.Count > 0) ?
                  TimeSheetRequestDetail.Sum(x => x.Amount) : 0;
            }
        }
        /// <summary>
        /// A plain stored value, not computed from TimeSheetRequestDetail.
        /// </summary>
        public double TimeSheetTotalAmount { get; set; }
    }
}
