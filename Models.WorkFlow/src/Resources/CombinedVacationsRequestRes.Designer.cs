namespace Models.WorkFlow.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CombinedVacationsRequestRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CombinedVacationsRequestRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Models.WorkFlow.Resources.CombinedVacationsRequestRes", typeof(CombinedVacationsRequestRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddByNameLabel {
            get {
                return ResourceManager.GetString("AddByNameLabel", resourceCulture);
            }
        }
        
        public static string AddDateLabel {
            get {
                return ResourceManager.GetString("AddDateLabel", resourceCulture);
            }
        }
        
        public static string AddPermissionRequestWithBalanceLabel {
            get {
                return ResourceManager.GetString("AddPermissionRequestWithBalanceLabel", resourceCulture);
            }
        }
        
        public static string AddTrackDisclaimerLabel {
            get {
                return ResourceManager.GetString("AddTrackDisclaimerLabel", resourceCulture);
            }
        }
        
        public static string AirTicketRequiredLabel {
            get {
                return ResourceManager.GetString("AirTicketRequiredLabel", resourceCulture);
            }
        }
        
        public static string BranchNameLabel {
            get {
                return ResourceManager.GetString("BranchNameLabel", resourceCulture);
            }
        }
        
        public static string CancelConfirmMessage {
            get {
                return ResourceManager.GetString("CancelConfirmMessage", resourceCulture);
            }
        }
        
        public static string CancelVacationFailed {
            get {
                return ResourceManager.GetString("CancelVacationFailed", resourceCulture);
            }
        }
        
        public static string CancelVacationSuccess {
            get {
                return ResourceManager.GetString("CancelVacationSuccess", resourceCulture);
            }
        }
        
        public static string CantAddRequestForEmpHaveFingerPrint {
            get {
                return ResourceManager.GetString("CantAddRequestForEmpHaveFingerPrint", resourceCulture);
            }
        }
        
        public static string CommentExceededMaxLength {
            get {
                return ResourceManager.GetString("CommentExceededMaxLength", resourceCulture);
            }
        }
        
        public static string CommentLabel {
            get {
                return ResourceManager.GetString("CommentLabel", resourceCulture);
            }
        }
        
        public static string CommentRequired {
            get {
                return ResourceManager.GetString("CommentRequired", resourceCulture);
            }
        }
        
        public static string DayoffCountabel {
            get {
                return ResourceManager.GetString("DayoffCountabel", resourceCulture);
            }
        }
        
        public static string DaysCountLabel {
            get {
                return ResourceManager.GetString("DaysCountLabel", resourceCulture);
            }
        }
        
        public static string DaysCountRange {
            get {
                return ResourceManager.GetString("DaysCountRange", resourceCulture);
            }
        }
        
        public static string DaysCountRequired {
            get {
                return ResourceManager.GetString("DaysCountRequired", resourceCulture);
            }
        }
        
        public static string DepartmentApprovalLabel {
            get {
                return ResourceManager.GetString("DepartmentApprovalLabel", resourceCulture);
            }
        }
        
        public static string DepartmentNameLabel {
            get {
                return ResourceManager.GetString("DepartmentNameLabel", resourceCulture);
            }
        }
        
        public static string DepartmentNameLabelAr {
            get {
                return ResourceManager.GetString("DepartmentNameLabelAr", resourceCulture);
            }
        }
        
        public static string DisclaimerApproval {
            get {
                return ResourceManager.GetString("DisclaimerApproval", resourceCulture);
            }
        }
        
        public static string DisclaimerApprovalPending {
            get {
                return ResourceManager.GetString("DisclaimerApprovalPending", resourceCulture);
            }
        }
        
        public static string DisclaimerDateGraterThanToday {
            get {
                return ResourceManager.GetString("DisclaimerDateGraterThanToday", resourceCulture);
            }
        }
        
        public static string DisclaimerRequestStatus {
            get {
                return ResourceManager.GetString("DisclaimerRequestStatus", resourceCulture);
            }
        }
        
        public static string DisclaimerRequiredLabel {
            get {
                return ResourceManager.GetString("DisclaimerRequiredLabel", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureDateHijriRequired {
            get {
                return ResourceManager.GetString("DisclaimerSignatureDateHijriRequired", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureDateRequired {
            get {
                return ResourceManager.GetString("DisclaimerSignatureDateRequired", resourceCulture);
            }
        }
        
        public static string DisclaimerSignatureDateValidation {
            get {
                return ResourceManager.GetString("DisclaimerSignatureDateValidation", resourceCulture);
            }
        }
        
        public static string EmployeeCodeLabel {
            get {
                return ResourceManager.GetString("EmployeeCodeLabel", resourceCulture);
            }
        }
        
        public static string EmployeeCodeRequired {
            get {
                return ResourceManager.GetString("EmployeeCodeRequired", resourceCulture);
            }
        }
        
        public static string EmployeeNameLabel {
            get {
                return ResourceManager.GetString("EmployeeNameLabel", resourceCulture);
            }
        }
        
        public static string EmployeeNameLabelAr {
            get {
                return ResourceManager.GetString("EmployeeNameLabelAr", resourceCulture);
            }
        }
        
        public static string EmployeesTrackCodeRequired {
            get {
                return ResourceManager.GetString("EmployeesTrackCodeRequired", resourceCulture);
            }
        }
        
        public static string ForEmployeeMessage {
            get {
                return ResourceManager.GetString("ForEmployeeMessage", resourceCulture);
            }
        }
        
        public static string FromDateArabicLabel {
            get {
                return ResourceManager.GetString("FromDateArabicLabel", resourceCulture);
            }
        }
        
        public static string FromDateEnglishLabel {
            get {
                return ResourceManager.GetString("FromDateEnglishLabel", resourceCulture);
            }
        }
        
        public static string FromDateHijriLabel {
            get {
                return ResourceManager.GetString("FromDateHijriLabel", resourceCulture);
            }
        }
        
        public static string FromDateHijriRequired {
            get {
                return ResourceManager.GetString("FromDateHijriRequired", resourceCulture);
            }
        }
        
        public static string FromDateLabel {
            get {
                return ResourceManager.GetString("FromDateLabel", resourceCulture);
            }
        }
        
        public static string FromDateRequired {
            get {
                return ResourceManager.GetString("FromDateRequired", resourceCulture);
            }
        }
        
        public static string FromRequestDateLabel {
            get {
                return ResourceManager.GetString("FromRequestDateLabel", resourceCulture);
            }
        }
        
        public static string FromVacationRequestDateLabel {
            get {
                return ResourceManager.GetString("FromVacationRequestDateLabel", resourceCulture);
            }
        }
        
        public static string HaveFlightTicket {
            get {
                return ResourceManager.GetString("HaveFlightTicket", resourceCulture);
            }
        }
        
        public static string HolidaysCountLabel {
            get {
                return ResourceManager.GetString("HolidaysCountLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalCommentLabel {
            get {
                return ResourceManager.GetString("HRApprovalCommentLabel", resourceCulture);
            }
        }
        
        public static string HRApprovalLabel {
            get {
                return ResourceManager.GetString("HRApprovalLabel", resourceCulture);
            }
        }
        
        public static string MissionPlaceLabel {
            get {
                return ResourceManager.GetString("MissionPlaceLabel", resourceCulture);
            }
        }
        
        public static string MissionPlaceRequired {
            get {
                return ResourceManager.GetString("MissionPlaceRequired", resourceCulture);
            }
        }
        
        public static string MonthLabel {
            get {
                return ResourceManager.GetString("MonthLabel", resourceCulture);
            }
        }
        
        public static string MonthRequired {
            get {
                return ResourceManager.GetString("MonthRequired", resourceCulture);
            }
        }
        
        public static string MsgAddEmployeesVacationRequest {
            get {
                return ResourceManager.GetString("MsgAddEmployeesVacationRequest", resourceCulture);
            }
        }
        
        public static string MsgAddVacationRequest {
            get {
                return ResourceManager.GetString("MsgAddVacationRequest", resourceCulture);
            }
        }
        
        public static string MsgAddVacationRequestTime {
            get {
                return ResourceManager.GetString("MsgAddVacationRequestTime", resourceCulture);
            }
        }
        
        public static string MsgAddVacationType {
            get {
                return ResourceManager.GetString("MsgAddVacationType", resourceCulture);
            }
        }
        
        public static string MsgAllowEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgAllowEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgAttachedFileMandatoryWithVacationType {
            get {
                return ResourceManager.GetString("MsgAttachedFileMandatoryWithVacationType", resourceCulture);
            }
        }
        
        public static string MsgCanNotAddMultyVacationTypeWithDifferentMonths {
            get {
                return ResourceManager.GetString("MsgCanNotAddMultyVacationTypeWithDifferentMonths", resourceCulture);
            }
        }
        
        public static string MsgCantAddMoreThanOneVacationhaveCompensationDate {
            get {
                return ResourceManager.GetString("MsgCantAddMoreThanOneVacationhaveCompensationDate", resourceCulture);
            }
        }
        
        public static string MsgCantOverlappingVacation {
            get {
                return ResourceManager.GetString("MsgCantOverlappingVacation", resourceCulture);
            }
        }
        
        public static string MsgCantSplitVacationCouseVacationType {
            get {
                return ResourceManager.GetString("MsgCantSplitVacationCouseVacationType", resourceCulture);
            }
        }
        
        public static string MsgCompensationDateExistWithAnotherVacationRequest {
            get {
                return ResourceManager.GetString("MsgCompensationDateExistWithAnotherVacationRequest", resourceCulture);
            }
        }
        
        public static string MsgCurrentBalance {
            get {
                return ResourceManager.GetString("MsgCurrentBalance", resourceCulture);
            }
        }
        
        public static string MsgDateMustBeBetweenDate {
            get {
                return ResourceManager.GetString("MsgDateMustBeBetweenDate", resourceCulture);
            }
        }
        
        public static string MsgDaysCountDoesNotMatch {
            get {
                return ResourceManager.GetString("MsgDaysCountDoesNotMatch", resourceCulture);
            }
        }
        
        public static string MsgEditVacationRequest {
            get {
                return ResourceManager.GetString("MsgEditVacationRequest", resourceCulture);
            }
        }
        
        public static string MsgEmpHaveFingerprintOnDate {
            get {
                return ResourceManager.GetString("MsgEmpHaveFingerprintOnDate", resourceCulture);
            }
        }
        
        public static string MsgEmpHaveFingerPrintRequestInDate {
            get {
                return ResourceManager.GetString("MsgEmpHaveFingerPrintRequestInDate", resourceCulture);
            }
        }
        
        public static string MsgEmpHaveOverTimeVacationDate {
            get {
                return ResourceManager.GetString("MsgEmpHaveOverTimeVacationDate", resourceCulture);
            }
        }
        
        public static string MsgEmpHavePermissionRequestInDate {
            get {
                return ResourceManager.GetString("MsgEmpHavePermissionRequestInDate", resourceCulture);
            }
        }
        
        public static string MsgEmpHaveResignationRequestInDate {
            get {
                return ResourceManager.GetString("MsgEmpHaveResignationRequestInDate", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedLeaveTransaction {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedLeaveTransaction", resourceCulture);
            }
        }
        
        public static string MsgEmployeeHaveOverlappedRequests {
            get {
                return ResourceManager.GetString("MsgEmployeeHaveOverlappedRequests", resourceCulture);
            }
        }
        
        public static string MsgEmployeeNotHaveApprovedCompensationRequestInThisDay {
            get {
                return ResourceManager.GetString("MsgEmployeeNotHaveApprovedCompensationRequestInThisDay", resourceCulture);
            }
        }
        
        public static string MsgEmployeeNotHaveVacationBalanceInThisMonth {
            get {
                return ResourceManager.GetString("MsgEmployeeNotHaveVacationBalanceInThisMonth", resourceCulture);
            }
        }
        
        public static string MsgEnterNotesWithVacationType {
            get {
                return ResourceManager.GetString("MsgEnterNotesWithVacationType", resourceCulture);
            }
        }
        
        public static string MsgHiringFromMonthsNotValid {
            get {
                return ResourceManager.GetString("MsgHiringFromMonthsNotValid", resourceCulture);
            }
        }
        
        public static string MsgMaxDaysPerMonthValidation {
            get {
                return ResourceManager.GetString("MsgMaxDaysPerMonthValidation", resourceCulture);
            }
        }
        
        public static string MsgMaximumNumberOfDaysNotValid {
            get {
                return ResourceManager.GetString("MsgMaximumNumberOfDaysNotValid", resourceCulture);
            }
        }
        
        public static string MsgMissionPlaceRequiredWithVacationTime {
            get {
                return ResourceManager.GetString("MsgMissionPlaceRequiredWithVacationTime", resourceCulture);
            }
        }
        
        public static string MsgMissionPlaceRequiredWithVacationTypeMission {
            get {
                return ResourceManager.GetString("MsgMissionPlaceRequiredWithVacationTypeMission", resourceCulture);
            }
        }
        
        public static string MsgNoDaysAllowedForCompensationVacationNotValid {
            get {
                return ResourceManager.GetString("MsgNoDaysAllowedForCompensationVacationNotValid", resourceCulture);
            }
        }
        
        public static string MsgPrintDisclaimerRequest {
            get {
                return ResourceManager.GetString("MsgPrintDisclaimerRequest", resourceCulture);
            }
        }
        
        public static string MsgPrintRequestWithSignature {
            get {
                return ResourceManager.GetString("MsgPrintRequestWithSignature", resourceCulture);
            }
        }
        
        public static string MsgRemarksRequiredWithVacationTypeMission {
            get {
                return ResourceManager.GetString("MsgRemarksRequiredWithVacationTypeMission", resourceCulture);
            }
        }
        
        public static string MsgRepeatVacationTypeNotValid {
            get {
                return ResourceManager.GetString("MsgRepeatVacationTypeNotValid", resourceCulture);
            }
        }
        
        public static string MsgRepeatVacationTypeYearlyNotValid {
            get {
                return ResourceManager.GetString("MsgRepeatVacationTypeYearlyNotValid", resourceCulture);
            }
        }
        
        public static string MsgSelectAtLeastOneActionToEmployee {
            get {
                return ResourceManager.GetString("MsgSelectAtLeastOneActionToEmployee", resourceCulture);
            }
        }
        
        public static string MsgToDateLessThanFromDate {
            get {
                return ResourceManager.GetString("MsgToDateLessThanFromDate", resourceCulture);
            }
        }
        
        public static string MsgVacationCountMoreMaxDaysPerYear {
            get {
                return ResourceManager.GetString("MsgVacationCountMoreMaxDaysPerYear", resourceCulture);
            }
        }
        
        public static string MsgVacationDateShouldBeBeforDays {
            get {
                return ResourceManager.GetString("MsgVacationDateShouldBeBeforDays", resourceCulture);
            }
        }
        
        public static string MsgVacationDaysCountMoreThanAnnualBalance {
            get {
                return ResourceManager.GetString("MsgVacationDaysCountMoreThanAnnualBalance", resourceCulture);
            }
        }
        
        public static string MsgVacationDaysCountMoreThanBalance {
            get {
                return ResourceManager.GetString("MsgVacationDaysCountMoreThanBalance", resourceCulture);
            }
        }
        
        public static string MsgVacationDaysCountMoreThanDayoffBalance {
            get {
                return ResourceManager.GetString("MsgVacationDaysCountMoreThanDayoffBalance", resourceCulture);
            }
        }
        
        public static string MsgVacationDaysCountMoreThanHolidayBalance {
            get {
                return ResourceManager.GetString("MsgVacationDaysCountMoreThanHolidayBalance", resourceCulture);
            }
        }
        
        public static string MsgVacationDaysCountMoreThanOtherBalance {
            get {
                return ResourceManager.GetString("MsgVacationDaysCountMoreThanOtherBalance", resourceCulture);
            }
        }
        
        public static string MsgVacationForGenderType {
            get {
                return ResourceManager.GetString("MsgVacationForGenderType", resourceCulture);
            }
        }
        
        public static string MsgVacationRequestDetails {
            get {
                return ResourceManager.GetString("MsgVacationRequestDetails", resourceCulture);
            }
        }
        
        public static string MsgVacationRequestDetailsReport {
            get {
                return ResourceManager.GetString("MsgVacationRequestDetailsReport", resourceCulture);
            }
        }
        
        public static string MsgVacationRequests {
            get {
                return ResourceManager.GetString("MsgVacationRequests", resourceCulture);
            }
        }
        
        public static string MsgVacationRequestSignature {
            get {
                return ResourceManager.GetString("MsgVacationRequestSignature", resourceCulture);
            }
        }
        
        public static string MsgVacationTypeDuplicated {
            get {
                return ResourceManager.GetString("MsgVacationTypeDuplicated", resourceCulture);
            }
        }
        
        public static string MsgVacationTypeIsFixedNumberOfDays {
            get {
                return ResourceManager.GetString("MsgVacationTypeIsFixedNumberOfDays", resourceCulture);
            }
        }
        
        public static string MsgVacationTypeNotHaveShowVacationTime {
            get {
                return ResourceManager.GetString("MsgVacationTypeNotHaveShowVacationTime", resourceCulture);
            }
        }
        
        public static string MsgVacationTypesDetails {
            get {
                return ResourceManager.GetString("MsgVacationTypesDetails", resourceCulture);
            }
        }
        
        public static string MsgVactionBalanceLessThanPossible {
            get {
                return ResourceManager.GetString("MsgVactionBalanceLessThanPossible", resourceCulture);
            }
        }
        
        public static string NotHaveFlightTicket {
            get {
                return ResourceManager.GetString("NotHaveFlightTicket", resourceCulture);
            }
        }
        
        public static string ReplacementEmployeeCodeLabel {
            get {
                return ResourceManager.GetString("ReplacementEmployeeCodeLabel", resourceCulture);
            }
        }
        
        public static string ReplacementEmployeeRequired {
            get {
                return ResourceManager.GetString("ReplacementEmployeeRequired", resourceCulture);
            }
        }
        
        public static string ReplacementHaveRequest {
            get {
                return ResourceManager.GetString("ReplacementHaveRequest", resourceCulture);
            }
        }
        
        public static string ReplacementHaveVacation {
            get {
                return ResourceManager.GetString("ReplacementHaveVacation", resourceCulture);
            }
        }
        
        public static string RequestCancelVacationSuccess {
            get {
                return ResourceManager.GetString("RequestCancelVacationSuccess", resourceCulture);
            }
        }
        
        public static string RequestDateLabel {
            get {
                return ResourceManager.GetString("RequestDateLabel", resourceCulture);
            }
        }
        
        public static string RequestDateNotValid {
            get {
                return ResourceManager.GetString("RequestDateNotValid", resourceCulture);
            }
        }
        
        public static string SalaryAdvanceRequiredLabel {
            get {
                return ResourceManager.GetString("SalaryAdvanceRequiredLabel", resourceCulture);
            }
        }
        
        public static string SaveSignatur {
            get {
                return ResourceManager.GetString("SaveSignatur", resourceCulture);
            }
        }
        
        public static string SaveSuccessWithAttachementNotExist {
            get {
                return ResourceManager.GetString("SaveSuccessWithAttachementNotExist", resourceCulture);
            }
        }
        
        public static string SectionNameLabel {
            get {
                return ResourceManager.GetString("SectionNameLabel", resourceCulture);
            }
        }
        
        public static string SectionNameLabelAr {
            get {
                return ResourceManager.GetString("SectionNameLabelAr", resourceCulture);
            }
        }
        
        public static string SignatoryNameLabel {
            get {
                return ResourceManager.GetString("SignatoryNameLabel", resourceCulture);
            }
        }
        
        public static string SignatureCommentLabel {
            get {
                return ResourceManager.GetString("SignatureCommentLabel", resourceCulture);
            }
        }
        
        public static string ToDateArabicLabel {
            get {
                return ResourceManager.GetString("ToDateArabicLabel", resourceCulture);
            }
        }
        
        public static string ToDateEnglishLabel {
            get {
                return ResourceManager.GetString("ToDateEnglishLabel", resourceCulture);
            }
        }
        
        public static string ToDateHijriLabel {
            get {
                return ResourceManager.GetString("ToDateHijriLabel", resourceCulture);
            }
        }
        
        public static string ToDateHijriRequired {
            get {
                return ResourceManager.GetString("ToDateHijriRequired", resourceCulture);
            }
        }
        
        public static string ToDateLabel {
            get {
                return ResourceManager.GetString("ToDateLabel", resourceCulture);
            }
        }
        
        public static string ToDateRequired {
            get {
                return ResourceManager.GetString("ToDateRequired", resourceCulture);
            }
        }
        
        public static string ToRequestDateLabel {
            get {
                return ResourceManager.GetString("ToRequestDateLabel", resourceCulture);
            }
        }
        
        public static string ToVacationRequestDateLabel1 {
            get {
                return ResourceManager.GetString("ToVacationRequestDateLabel1", resourceCulture);
            }
        }
        
        public static string TrackApprovalLabel {
            get {
                return ResourceManager.GetString("TrackApprovalLabel", resourceCulture);
            }
        }
        
        public static string TrackCodeLabel {
            get {
                return ResourceManager.GetString("TrackCodeLabel", resourceCulture);
            }
        }
        
        public static string TrackCodeRequired {
            get {
                return ResourceManager.GetString("TrackCodeRequired", resourceCulture);
            }
        }
        
        public static string VacationDaysCountNotHaveTrack {
            get {
                return ResourceManager.GetString("VacationDaysCountNotHaveTrack", resourceCulture);
            }
        }
        
        public static string VacationTrackDiffrentAnotherVacation {
            get {
                return ResourceManager.GetString("VacationTrackDiffrentAnotherVacation", resourceCulture);
            }
        }
        
        public static string VacationTypeLabel {
            get {
                return ResourceManager.GetString("VacationTypeLabel", resourceCulture);
            }
        }
        
        public static string VacationTypeNameLabel {
            get {
                return ResourceManager.GetString("VacationTypeNameLabel", resourceCulture);
            }
        }
        
        public static string VacationTypeNameLabelAr {
            get {
                return ResourceManager.GetString("VacationTypeNameLabelAr", resourceCulture);
            }
        }
        
        public static string VacationTypeRequired {
            get {
                return ResourceManager.GetString("VacationTypeRequired", resourceCulture);
            }
        }
        
        public static string VisaRequiredLabel {
            get {
                return ResourceManager.GetString("VisaRequiredLabel", resourceCulture);
            }
        }
        
        public static string YearLabel {
            get {
                return ResourceManager.GetString("YearLabel", resourceCulture);
            }
        }
    }
}
