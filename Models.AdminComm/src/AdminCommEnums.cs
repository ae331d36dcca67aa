namespace Models.AdminComm
{
    /// <summary>
    /// The mode of administrative communications that a report covers (26 is the main mode, as in
    /// BLL.AdminComm.EntityEnums.ACMode).
    /// </summary>
    public enum ACMode
    {
        FENVIRIX = 26
    }

    /// <summary>
    /// The kind of an authority; 1 is the registry (archiving) authority, as in
    /// BLL.AdminComm.EntityEnums.AuthorityKind.
    /// </summary>
    public enum AuthorityKind
    {
        Archiving = 1
    }

    /// <summary>
    /// Where a transaction stands: 2 with the communications management, 3 with the CEO, 4 with
    /// the target authorities (as in BLL.AdminComm.EntityEnums.TransactionStatus); the head of
    /// department's step was given 6.
    /// </summary>
    public enum TransactionStatus : byte
    {
        InACIncomingManager = 2,
        InCEOIncomingManager = 3,
        InAuthorityIncomingManager = 4,
        InAuthorityHeadDepartment = 6
    }
}
