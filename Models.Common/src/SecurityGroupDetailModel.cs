/*
 * Maps a SecurityGroupDetail row granting one privilege to one security group, keyed by ID, with
 * optional creation audit values.
 */
using Models.Base;
using Models.Common.Resources;
using Models.DALTATOWebClients;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
	[Table("SecurityGroupDetail", Schema = "dbo")]
	[PrimaryKey("ID")]

	public class SecurityGroupDetailModel : IAuditModel
	{
		public int ID { get; set; }
		public int SecurityGroupID { get; set; }
		public int PrivilegeID { get; set; }
		public Nullable<DateTime> CreationDate { get; set; }
		public Nullable<int> CreatedBy { get; set; }
		/// <summary>
		/// Carries the group's name next to its ID, and it has no validation rules.
		/// </summary>
		public string GroupName { get; set; }
    }
}
