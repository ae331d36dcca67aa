/*
 * Describes one label inside a dashboard category, linked by DashboardCategoryCode, with English
 * and Arabic text, a sort sequence, area, controller and action name strings, a privilege ID and
 * visibility and year-month flags.
 */
namespace Models.Dashboard
{
    public class DashboardCategoryLabelModel
    {
        public int DashboardCategoryLabelCode { get; set; }
        public int DashboardCategoryCode { get; set; }
        public string LabelEn { get; set; }
        public string LabelAr { get;  set; }
        public int Sequence { get; set; }
        public string AreaName { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public int SecurityPrivilegeID { get; set; }
        public bool IsVisable { get; set; }
        public bool IsMain { get; set; }
        public bool IsShowYearMonth { get; set; }
    }
}
