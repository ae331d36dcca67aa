namespace Models.Common
{
    /// <summary>
    /// A report sort table as the common repositories read and save it.
    /// </summary>
    public class ReportSortTableModel
    {

    }
}
