namespace Models.Common
{
    /// <summary>
    /// A report group table as the common repositories read and save it.
    /// </summary>
    public class ReportGroupTableModel
    {

    }
}
