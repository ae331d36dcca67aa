/*
 * Audit row exposed as HousingEntities.AuditDatas: type, table, old and new values as strings,
 * access time and user code.
 */
namespace DAL.Housing
{
	using System;
	
	public partial class AuditData
	{
		public System.Guid AuditID { get; set; }
		public string AuditType { get; set; }
		public string TableName { get; set; }
		public string OldValue { get; set; }
		public string NewValue { get; set; }
		public System.DateTime TimeAccessed { get; set; }
		public int UserCode { get; set; }
	}
}
