/*
 * Describes one security group, mapped to table SecurityGroup in schema dbo. It carries a code,
 * validated English and Arabic names, edit and default flags, optional password policy and filter
 * ids, and child lists. Child models such as SecurityGroupExportAuthorityModel,
 * SecurityGroupLevelModel and SecurityGroupTransTypeModel name SecurityGroup as their master table
 * and carry SecurityGroupCode back to this group.
 */
using Models.Base;
using Models.Common.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("SecurityGroupCode"), Table("SecurityGroup", Schema = "dbo")]
    public class SecurityGroupModel : IAuditModel
    {
        /// <summary>
        /// Nullable, unlike the int SecurityGroupCode on the child models, so a group can exist
        /// here without a code.
        /// </summary>
        public int? SecurityGroupCode { get; set; }


        /// <summary>
        /// Required rejects null and empty names. MaxLength allows at most 100 characters, so a
        /// 101-character name fails with NameExceededMaxLength. The Arabic name below follows the
        /// same rules with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(SecurityGroupRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(SecurityGroupRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(SecurityGroupRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }


        [Display(ResourceType = typeof(SecurityGroupRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(SecurityGroupRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(SecurityGroupRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }


        public bool IsEditable { get; set; }

        [Display(ResourceType = typeof(SecurityGroupRes), Name = "IsDefaultLabel")]
        public bool IsDefault { get; set; }


        public int? PasswordPolicyCode { get; set; }
        public int? EmployeeRuleFilterId { get; set; }
        public List<SecurityGroupExportAuthorityModel> SecurityGroupExportAuthority { get; set; }
        /// <summary>
        /// SecurityGroupLevel and SecurityGrouplevels differ only in letter case and hold different
        /// model types, so take care to use the right one.
        /// </summary>
        public List<SecurityGroupLevelModel> SecurityGroupLevel { get; set; }
        public List<SecurityGroupTransTypeModel> SecurityGroupTransType { get; set; }
        public List<SecurityGroupGeneralTypeModel> SecurityGroupGeneralTypes { get; set; }
        public List<SecurityGrouplevelsModel> SecurityGrouplevels { get; set; }
        public List<ReportSecurityGroupModel> ReportSecurityGroups { get; set; }
        /// <summary>
        /// Five of the six child lists start empty. ReportSecurityGroups is not created here and
        /// stays null until it is assigned.
        /// </summary>
        public SecurityGroupModel()
        {
            SecurityGroupExportAuthority = new List<SecurityGroupExportAuthorityModel>();
            SecurityGroupLevel = new List<SecurityGroupLevelModel>();
            SecurityGroupTransType = new List<SecurityGroupTransTypeModel>();
            SecurityGroupGeneralTypes = new List<SecurityGroupGeneralTypeModel>();
            SecurityGrouplevels = new List<SecurityGrouplevelsModel>();
        }
    }
}
