/*
 * Holds one chart-of-accounts node with its codes kept as strings, and integer views of the
 * account and parent codes for tree building.
 */
using Models.Base;
using Models.Common.Resources;
using Models.DALTATOWebClients;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
	public class ChartOfAccountModel
	{
		public string AccountCode { get; set; }
		public string Arabic_Name { get; set; }
		public string Name { get; set; }
		public string MyFather { get; set; }
		public int IntAccountCode { get { return Convert.ToInt32(AccountCode); } }
		/// <summary>
		/// Never null: both an empty and a null MyFather give 0, and "12" gives 12. Non-numeric
		/// text throws FormatException.
		/// </summary>
		public int? IntMyFather { get { return MyFather != "" ? Convert.ToInt32(MyFather) : 0; } }
		public bool HasChildren { get; set; }
        public int Level { get; set; }
    }
}
