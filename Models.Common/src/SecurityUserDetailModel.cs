/*
 * Maps a SecurityUserDetail row that grants one privilege to one security user, keyed by ID. Its
 * creation values are optional.
 */
using Models.Base;
using Models.Common.Resources;
using Models.DALTATOWebClients;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Models.Common
{
	[Table("SecurityUserDetail", Schema = "dbo")]
	[PrimaryKey("ID")]
	public class SecurityUserDetailModel : IAuditModel
	{
		public int ID { get; set; }
		public int SecurityUserID { get; set; }
		public int PrivilegeID { get; set; }
        public Nullable<DateTime> CreationDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        /// <summary>
        /// Carries the user's name next to the ID, and it has no validation rules.
        /// </summary>
        public string UserName { get; set; }
    }
    
}
