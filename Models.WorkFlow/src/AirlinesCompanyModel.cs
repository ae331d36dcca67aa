namespace Models.WorkFlow
{
    /// <summary>
    /// An airlines company an air-ticket offer comes from.
    /// </summary>
    public class AirlinesCompanyModel
    {
    }
}
