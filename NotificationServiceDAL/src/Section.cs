/*
 * Describes one section record as a plain data class that NotificationEntities exposes as its
 * Sections set; it holds codes, budget and actual counts, and flags, with no logic.
 */
namespace NotificationServiceDAL
{
    using System;
    
    public partial class Section
    {
        /// <summary>
        /// SectionCode, DepartmentCode and CentralCode are strings, so matching is textual: "01"
        /// and "1" are different codes, and this CentralCode cannot be compared with the int?
        /// CentralCode on Level without a conversion.
        /// </summary>
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DepartmentCode { get; set; }
        public string CostCenter { get; set; }
        /// <summary>
        /// Budget, BudgetManager and BudgetNormal are separate int? columns that no code here
        /// relates to each other, while the local and foreigner figures below are double?.
        /// </summary>
        public Nullable<int> Budget { get; set; }
        public Nullable<int> Actual { get; set; }
        public Nullable<int> Cagual_Actual { get; set; }
        public Nullable<bool> Closed { get; set; }
        public Nullable<int> ActualManager { get; set; }
        public Nullable<int> ActualNormal { get; set; }
        public string TempSort { get; set; }
        public Nullable<int> MandatoryLocation { get; set; }
        public Nullable<int> FPCode { get; set; }
        public Nullable<int> BudgetManager { get; set; }
        public Nullable<int> BudgetNormal { get; set; }
        public Nullable<int> ManagerCode { get; set; }
        public Nullable<System.DateTime> LastTimeCheckDate { get; set; }
        public Nullable<bool> AllowedCreditHours { get; set; }
        public Nullable<int> OccupancyTypeCode { get; set; }
        public Nullable<double> BudgetLocal { get; set; }
        public Nullable<double> BudgetForeigner { get; set; }
        public Nullable<double> ActualLocal { get; set; }
        public Nullable<double> ActualForeigner { get; set; }
        public string WDName { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
        public string CentralCode { get; set; }
        public Nullable<int> SectionGroupCode { get; set; }
    }
}
