namespace Models.WorkFlow
{
    /// <summary>
    /// An organization-structure position that a replacement employee takes over.
    /// </summary>
    public class ReplacementOrganizationStructureModel
    {
    }
}
