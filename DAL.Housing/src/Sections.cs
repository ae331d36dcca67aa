/*
 * Database-first entity for a section row, exposed as HousingEntities.Sections. Its Employees
 * collection is the other end of Employees.Sections.
 */
namespace DAL.Housing
{
	using System;
	using System.Collections.Generic;
	
	public partial class Sections
	{
		/// <summary>
		/// Starts Employees as an empty HashSet, so code can add to or count it without a null
		/// check. With lazy loading off, it stays empty until the context loads employees or fixes
		/// them up.
		/// </summary>
		public Sections()
		{
			this.Employees = new HashSet<Employees>();
		}
	
		public string SectionCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		public string DepartmentCode { get; set; }
		public string CostCenter { get; set; }
		/// <summary>
		/// Headcount columns here are int, wider than the short Budget and Actual on Positions.
		/// </summary>
		public Nullable<int> Budget { get; set; }
		public Nullable<int> Actual { get; set; }
		public Nullable<int> Cagual_Actual { get; set; }
		public Nullable<bool> Closed { get; set; }
		public Nullable<int> ActualManager { get; set; }
		public Nullable<int> ActualNormal { get; set; }
		public string TempSort { get; set; }
		public Nullable<int> MandatoryLocation { get; set; }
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
		public Nullable<int> FPCode { get; set; }
		public string WDName { get; set; }
		public Nullable<int> ProgramMappingCode { get; set; }
		public Nullable<int> CollegeMappingCode { get; set; }
		public Nullable<int> DepartmentMappingCode { get; set; }
	
		public virtual ICollection<Employees> Employees { get; set; }
	}
}
