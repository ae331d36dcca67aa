/*
 * Groups a dashboard category's charts and labels with its location, year and month filters.
 * ChartsPie and ChartsBar each build a new list from Charts on every read, selecting charts by
 * package name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Models.Dashboard
{
    public class GoogleDashboardCategoryModel
    {
        public int DashboardCategoryCode { get; set; }
        public string Name { get;  set; }
        public string Arabic_Name { get; set; }
        public List<DashboardChartModel> Charts { get; set; }
        public List<DashboardChartModel> ChartsPie
        {
            get
            {
                // Charts?.Any() is null only when Charts is null, so this acts as a null check; an
                // empty Charts passes and gives an empty list.
                if (Charts?.Any() != null && Charts != null)
                {
                    // Lowercases PackageName first, so "CoreChart" also matches; every chart needs
                    // a non-null PackageName.
                    return Charts.Where(p => p.PackageName.ToLower() == "corechart").ToList();
                }
                else
                    return new List<DashboardChartModel>();
            }
        }

        public List<DashboardChartModel> ChartsBar
        {
            get
            {
                if (Charts?.Any() != null && Charts != null)
                {
                    // A chart whose package is neither value appears in neither list.
                    return Charts.Where(p => p.PackageName.ToLower() == "bar").ToList();
                }
                else
                    return new List<DashboardChartModel>();
            }
        }

        public bool IsVisable { get; set; }
        public List<DashboardCategoryLabelModel> Labels { get; set; }
        public byte? LocationCode { get; set; }
        public int? Year { get; set; }
        public int? Month { get; set; }

        /// <summary>
        /// Set Dashboard Filters Fields like Location ( Head Office , Factory ) , Year , Month
        /// </summary>
        public void SetLocationYearMonth(byte? locationCode, int? year, int? month)
        {
            this.LocationCode = locationCode;
            this.Year = year;
            this.Month = month;
        }
    }
}
