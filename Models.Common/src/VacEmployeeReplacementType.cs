namespace Models.Common
{
    /// <summary>
    /// Where a vacation replacement must come from, relative to the employee on vacation
    /// (the byte a vacation type stores).
    /// </summary>
    public enum VacEmployeeReplacementType : byte
    {
        SameDivision = 1,
        SameDepartment = 2,
        SameSection = 3,
        SameLocation = 4,
        SameOrg4 = 5,
        SameOrg5 = 6,
        SameOrg6 = 7,
        SameOrg7 = 8,
        SameOrg8 = 9,
        SameOrg9 = 10
    }
}
