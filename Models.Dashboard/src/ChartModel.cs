/*
 * One chart data point: category name and code, count, value, color string, and a FieldCode of any
 * type.
 */
using System;

namespace Models.Dashboard
{
    public class ChartModel
    {
        public Object FieldCode { get; set; }
        public double count { get; set; }
        public double value { get; set; }
        public string color { get; set; }
        public string category { get; set; }
        public string categoryCode { get; set; }
    }
}
