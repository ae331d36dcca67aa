/*
 * One chart point: category text and code, a color string, count and value numbers, and an untyped
 * FieldCode that can hold any object.
 */
namespace Models.ConsolidatedDashboard
{
    public class ChartModel
    {
        public object FieldCode { get; set; }
        public double count { get; set; }
        public double value { get; set; }
        public string color { get; set; }
        public string category { get; set; }
        public string categoryCode { get; set; }
    }
}
