namespace Models.Common
{
    /// <summary>
    /// Workflow request types (RequestTypeCode of the workflow tables), as RebootWorkflowDatatRepository resets them.
    /// </summary>
    public enum Workflow
    {
        Vacation = 1,
        Casual,
        ChangeDayoff,
        NewHire,
        Resignation,
        Permission,
        OverTime,
        AirTicket,
        FingerPrint,
        Loan,
        Penalty,
        Promotion,
        NewEmployee,
        CompensationRequestForADayOfRest,
        Disclaimer,
        NewJob,
        MonthlyEffect,
        Bonuses,
        Maintenances,
        Vehicles,
        MaintenancesGeneral,
        StaffTransfer,
        StoreTransactions,
        ResidenceData,
        Financial_Payment_Request,
        FinancialPaymentHr,
        ChangeEmployeeData,
        Reimbursement,
        HireCandidate,
        TaskForce,
        NewSectionDepart,
        ChangeSectionDepart,
        MedicalInsuranceRequest,
        Scholarship,
        PrintBusinessCard,
        BackToWorkRequest,
        Introductionletter,
        MedicalInquiry,
        TimeSheet,
        Target,
        Purchase,
        ConslidatedPurchase,
        TrainingCourse
    }
}
