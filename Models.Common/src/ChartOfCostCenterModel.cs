/*
 * Holds one cost-center tree node with string codes, and integer views of its own code and its
 * parent code.
 */
using Models.Base;
using Models.Common.Resources;
using Models.DALTATOWebClients;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
	public class ChartOfCostCenterModel
	{
		public string CostCenterCode { get; set; }
		public string Arabic_Name { get; set; }
		public string Name { get; set; }
		public string MyFather { get; set; }
		public int IntCostCenterCode { get { return Convert.ToInt32(CostCenterCode); } }
		/// <summary>
		/// Empty or null MyFather gives 0, never null. Text that is not a number throws
		/// FormatException on every read.
		/// </summary>
		public int? IntMyFather { get { return MyFather != "" ? Convert.ToInt32(MyFather) : 0; } }
		public bool HasChildren { get; set; }
        public int CostCenterLevel { get; set; }
    }
}
