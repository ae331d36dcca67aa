namespace Models.WorkFlow
{
    /// <summary>
    /// The kinds of workflow request. Their codes are rows of the database that the code does not
    /// give; these numbers were chosen.
    /// </summary>
    public enum RequestType
    {
        AirTicket = 1,
        BackToWork = 2,
        Bonus = 3,
        Casual = 4,
        ChangeDataBank = 5,
        ChangeDayoff = 6,
        ChangeSectionDepart = 7,
        CompensationRequestDay = 8,
        ConsolidatedPurchases = 9,
        Disclaimer = 10,
        FinancialPayment = 11,
        FinancialPaymentHr = 12,
        FingerPrint = 13,
        General = 14,
        HealthCertificate = 15,
        HireCandidate = 16,
        IntroductionLetter = 17,
        Loan = 18,
        Maintanance = 19,
        MedicalInquiry = 20,
        MedicalInsuranceRegister = 21,
        MonthlyEffect = 22,
        NewEmployees = 23,
        NewHire = 24,
        NewJob = 25,
        NewSectionDepart = 26,
        PelvirioMedicalInsuranceRegister = 27,
        Penalty = 28,
        PrintBusinessCard = 29,
        Promotion = 30,
        Purchases = 31,
        Reimbursement = 32,
        RequisitionForm = 33,
        Residence = 34,
        Resignation = 35,
        Scholarship = 36,
        SickLeaveTransaction = 37,
        SocialCare = 38,
        Store = 39,
        Target = 40,
        TaskForce = 41,
        TimeSheet = 42,
        TrainingCourse = 43,
        Transfer = 44,
        VehicleRequest = 45
    }
}
