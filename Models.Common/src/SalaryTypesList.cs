namespace Models.Common
{
    /// <summary>
    /// How salaries are paid, with All for either.
    /// </summary>
    public enum SalaryTypesList
    {
        All = 0,
        Cash,
        Bank
    }
}
