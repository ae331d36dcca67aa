namespace Models.Common
{
    /// <summary>
    /// EmailTemplateType codes (Notification.NotificationTypeCode) of the administrative
    /// communication and performance notices; they follow the codes 1 to 28 of the notification service.
    /// </summary>
    public enum EmailTemplateCodes
    {
        ERP_Electronic_Mission_ReplyOnMissionDecision = 29,
        Violation_Penalty_ReplyOnRaisedViolation,
        Leave_Replacement_Approval_Request,
        Leave_Request_Reply,
        Request_For_Documentation,
        Transfer_Request_1,
        Transfer_Request_2,
        Transfer_Request_3,
        Transfer_Request_4,
        Transfer_Request_5,
        Enquiry_Transaction_Doc_Request,
        Official_Document_From_PSS_Type1,
        Official_Document_From_PSS_Type2,
        Official_Document_From_PSS_Type3,
        Official_Document_From_PSS_Type4,
        NotifUserAuthority,
        ReminderAuthority
    }
}
