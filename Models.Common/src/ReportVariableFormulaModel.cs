namespace Models.Common
{
    /// <summary>
    /// A report variable formula as the common repositories read and save it.
    /// </summary>
    public class ReportVariableFormulaModel
    {

    }
}
