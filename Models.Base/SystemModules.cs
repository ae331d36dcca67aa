namespace Models.Base
{
    /// <summary>
    /// Licensed modules of the system.
    /// </summary>
    public enum SystemModules
    {
        WorkFlow = 1
    }
}
