namespace Models.Common
{
    /// <summary>
    /// Application modules (AppModule.AppModuleCode).
    /// </summary>
    public enum AppModules
    {
        Payroll = 1,
        VacationsAndMissions,
        JobsAndOrganization,
        Recruitment,
        ComplaintsAndSuggestion,
        SelfService,
        MedicalInsurance
    }
}
