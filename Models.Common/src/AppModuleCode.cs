namespace Models.Common
{
    /// <summary>
    /// Application modules named by code in the workflow reset.
    /// </summary>
    public enum AppModuleCode
    {
        Workflow = 1,
        Academic
    }
}
