namespace Models.Common
{
    /// <summary>
    /// Where a workflow guarantor must come from, relative to the requesting employee.
    /// </summary>
    public enum VacGuarantorType : byte
    {
        SameDivision = 1,
        SameDepartment = 2,
        SameSection = 3
    }
}
