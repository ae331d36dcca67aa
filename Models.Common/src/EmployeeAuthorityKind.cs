namespace Models.Common
{
    /// <summary>
    /// Kinds of AC_Authority that stand for a department of the employer (AC_Authority.AuthorityKind).
    /// </summary>
    public enum EmployeeAuthorityKind : byte
    {
        HR = 1,
        Finance = 2
    }
}
