/*
 * Data point for a dashboard chart: a category with its code and display color, a count and a
 * value, and a field code that can hold any type.
 */
namespace Models.Recruitment
{
    public class RecDashboardModel
    {
        public object FieldCode { get; set; }
        public double count { get; set; }
        public double value { get; set; }
        public string color { get; set; }
        public string category { get; set; }
        public string categoryCode { get; set; }

    }
}
