namespace Models.Common
{
    /// <summary>
    /// Links a system menu to a licensed module.
    /// </summary>
    public class SystemMenuModuleModel
    {
    }
}
