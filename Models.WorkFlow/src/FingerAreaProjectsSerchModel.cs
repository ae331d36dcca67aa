/*
 * Search criteria for finger area projects: name filters, status, cost center, project and area
 * codes, and a quick-search flag with its own text.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    #region FingerAreaProjects
    public class FingerAreaProjectsSerchModel
    {
        public string SrchArabicName { get; set; }
        public string SrchName { get; set; }
        /// <summary>
        /// Nullable, so a missing status is a valid state.
        /// </summary>
        public byte? Status { get; set; }

        public string SrchCostCenterCode { get; set; }
        public string SrchProjectCode { get; set; }
        public string SrchAreaCode { get; set; }
        public bool IsQuickSearch { get; set; }
        public string SrchQuickSearch { get; set; }


    }


    #endregion FingerAreaProjects

}
