namespace Models.Common
{
    /// <summary>
    /// Who the candidates of a candidacy are (CandidatesTypes.CandidatesTypeCode).
    /// </summary>
    public enum CandidatesType
    {
        DepartmentManager = 1,
        SectionManager,
        EmployeeManager,
        ManagersByPosition
    }
}
