/*
 * Describes one dashboard chart's metadata and turns its comma-separated ResourceKeys into
 * localized strings each time ResourcesArray is read.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;

namespace Models.Dashboard
{
    public class DashboardChartModel
    {
        public int DashboardChartCode { get; set; }
        public string PackageName { get; set; }
        public int ChartType { get; set; }
        public int DashboardCategoryCode { get; set; }
        public string ChartTitleEn { get; set; }
        public string ChartTitleAr { get; set; }
        public int Sequence { get; set; }
        public bool IsMain { get; set; }
        public string AreaName { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public string Options { get; set; }
        public string ResourceKeys { get; set; }
        /// <summary>
        /// Null when ResourceKeys is null; entries keep any surrounding spaces because nothing
        /// trims them.
        /// </summary>
        public string[] ResourceKeysArray { get { return this.ResourceKeys?.Split(',');  } }
        public string[] ResourcesArray
        {
            get
            {
               return this.ResourceKeysArray?.Select(p =>
               {
                 // Each key is read as Type.Entry: the type is looked up in
                 // Models.Dashboard.Resources and the entry is read through a new ResourceManager.
                 // A key without a dot, or with a type that is not found, yields null, so the
                 // result stays index-aligned with ResourceKeysArray.
                 string[] parts = p.Split('.');
                 Type type = parts.Length < 2 ? null : Type.GetType("Models.Dashboard.Resources." + parts[0]);
                 return type == null ? null : new ResourceManager(type).GetString(parts[1]);
               }).ToArray();         
            }
        }
        public int SecurityPrivilegeID { get; set; }
        public bool IsVisable { get; set; }
        public int BootstrapColumnsCount { get; set; }
    }
}
