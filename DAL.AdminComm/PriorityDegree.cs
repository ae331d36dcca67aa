namespace DAL.AdminComm
{
    /// <summary>
    /// Codes of AC_PriorityDegree rows that the code names.
    /// </summary>
    public enum PriorityDegree
    {
        Normal = 1
    }
}
