namespace DAL.Common
{
    /// <summary>
    /// Role (user type) codes of the approval hierarchy, as stored in SecurityUser.UserTypeCode and
    /// in the workflow steps. The numbers are those EmployeeRepository.GetEmployeeByUserType resolves
    /// with the same lookups; employee and chairman are both the section's manager.
    /// </summary>
    public enum EntityState
    {
        employee = 1,
        chairman = 1,
        safetyOfficer = 2,
        areaAdviser = 10,
        headQuarterParalineJournalist = 11,
        headQuarterJournalist = 12,
        headJournalist = 13,
        alt = 15,
        headDepartment = 16,
        headManager = 17,
        manager = 18,
        personalManager = 23,
        hR = 24,
        chiefAccountant = 25,
        financialControler = 26,
        generalManager = 27,
        governmentRelationsOfficer = 28,
        directorOfHumanResources = 29,
        org4Manager = 30,
        org5Manager = 31,
        org6Manager = 32,
        org7Manager = 33,
        org8Manager = 34,
        org9Manager = 35,
        classificationManager = 36,
        projectManager = 37,
        accountant = 38,
        chairman2 = 41,
        safetyOfficer2 = 42
    }
}
