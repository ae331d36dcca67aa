namespace NotificationServiceModels
{
    /// <summary>
    /// Codes of the EmailTemplateType rows (EmailTemplateTypeCode, EmailNotificationFlag.NotificationTypeCode).
    /// 27 (vacation due) is read by number only.
    /// </summary>
    public enum EmailTemplateTypes
    {
        ComeLate = 1,
        LeaveEarly = 2,
        MissingSignIn = 3,
        MissingSignOut = 4,
        ExpiredProbation = 5,
        NewHire = 6,
        ContractRenewal = 7,
        Resignations = 8,
        DepartmentalChange = 9,
        BirthDay = 10,
        AnniversaryEmployeeJoinFacility = 11,
        VacationBalance = 12,
        PermissionsExceed = 13,
        IdPersonal = 14,
        Military = 15,
        HealthCard = 16,
        DrivingLicense = 17,
        MedicalInsurance = 18,
        RescueCertificate = 19,
        SkillTestCertificate = 20,
        MarineCertificate = 21,
        CriminalInvestigation = 22,
        WorkPermission = 23,
        Residence = 24,
        Retirement = 25,
        PaySlip = 26
    }

    /// <summary>The template type codes CommonRepository names.</summary>
    public enum EmailTemplateTypeEnum
    {
        VacationBalance = EmailTemplateTypes.VacationBalance,
        CashLoan = 28
    }

    /// <summary>The template type code of the pay slip mail.</summary>
    public enum EmailTepmlateEnum
    {
        HaveRecieivedHisSalaryReceipt = EmailTemplateTypes.PaySlip
    }

    /// <summary>EmailNotificationFlag.NotificationKind: 0 for a single notice, 1 daily, 2 monthly.</summary>
    public enum EmailTemplateKind : byte
    {
        Daily = 1,
        Monthly = 2
    }

    /// <summary>EmailRecieverDetail.RecieverType: the To, Cc and Bcc lines of a template type.</summary>
    public enum EmailReceiverDetailType : byte
    {
        To = 1,
        Cc = 2,
        Bcc = 3
    }

    /// <summary>EmailRecieverDetail.RecieverType as NotificationRepository names it.</summary>
    public enum EmailRecieverTypes
    {
        To = EmailReceiverDetailType.To,
        Cc = EmailReceiverDetailType.Cc,
        Bcc = EmailReceiverDetailType.Bcc
    }

    /// <summary>
    /// EmailUserType codes (EmailRecieverDetail.UserTypeCode): whom a receiver line resolves to for
    /// an employee. Code 6 is hidden from the template type screen.
    /// </summary>
    public enum EmailRecieverType
    {
        Employee = 1,
        Manager = 2,
        SectionManager = 3,
        DepartmentManager = 4,
        DivisionManager = 5,
        EmployeeEx = 6,
        LocationManager = 7,
        ProjectManager = 8,
        Manager2 = 9,
        EmployeeManager = 10,
        EmployeeHariririManager = 11
    }

    /// <summary>The user type NotificationRepository resolves a manager's own code with.</summary>
    public enum NotificationUserTypes
    {
        ManagerUser = EmailRecieverType.Employee
    }

    /// <summary>EmailPaySlip.Status: 3 marks a slip whose SectionCode holds email group ids.</summary>
    public enum EmailPaySlipType : byte
    {
        GroupEmpailPaySlip = 3
    }
}
