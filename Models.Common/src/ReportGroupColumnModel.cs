namespace Models.Common
{
    /// <summary>
    /// A report group column as the common repositories read and save it.
    /// </summary>
    public class ReportGroupColumnModel
    {

    }
}
