namespace Models.Common
{
    /// <summary>
    /// An employee's contract.
    /// </summary>
    public class ContractModel
    {
    }
}
