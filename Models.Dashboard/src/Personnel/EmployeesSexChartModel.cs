/*
 * Holds male and female counts for one category in a chart, with a single location code and a list
 * of location codes.
 */
using System.Collections.Generic;

namespace Models.Dashboard.Personnel
{
    public class EmployeesSexChartModel
    {
        public int categoryCode { get; set; }
       public int Female { get; set; }

        public int Male { get; set; }
        public string category { get; set; }
        public int LocationCode { get; set; }
        /// <summary>
        /// LocationCods has no initializer, so it is null until assigned. It is independent of
        /// LocationCode.
        /// </summary>
        public List<int> LocationCods { get; set; }
    }
}
