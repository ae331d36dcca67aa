/*
 * Maps the assignment of an authority to a security user, table SecurityUserAuthority, including a
 * default flag, an optional date window and deletion details. Only the user and the authority
 * codes carry Required; the rest are unvalidated. The date labels come from
 * AuthorityDelegationRes, so the same pair of fields serves as the from and to dates on delegation
 * screens.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("SecurityUserAuthorityCode")]
    [Table("SecurityUserAuthority", Schema = "dbo")]
    public class SecurityUserAuthorityModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new assignment has no code before saving.
        /// </summary>
        public int? SecurityUserAuthorityCode { get; set; }

        [Display(ResourceType = typeof(Resources.UserAuthoritiesRes), Name = "SecurityUserLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.UserAuthoritiesRes), ErrorMessageResourceName = "SecurityUserRequired")]
        public int SecurityUserCode { get; set; }

        [Display(ResourceType = typeof(Resources.UserAuthoritiesRes), Name = "AuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.UserAuthoritiesRes), ErrorMessageResourceName = "AuthorityRequired")]
        public int AuthorityCode { get; set; }

        /// <summary>
        /// Location is stored with no label or validation.
        /// </summary>
        public byte LocationCode { get; set; }

        [Display(ResourceType = typeof(Resources.UserAuthoritiesRes), Name = "IsDefaultLabel")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Both bounds are optional; null means no date was given for that end.
        /// </summary>
        [Display(ResourceType = typeof(Resources.AuthorityDelegationRes), Name = "FromDateLabel")]
        public DateTime? StartDate { get; set; }

        [Display(ResourceType = typeof(Resources.AuthorityDelegationRes), Name = "ToDateLabel")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Plain flag with no validation, false by default.
        /// </summary>
        public bool NotificationSent { get; set; }

        public string AuthoritySerial { get; set; }

        public string AuthorityName { get; set; }

        public string UserName { get; set; }

        public string UserFullName { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// IsDeleted, DeletedBy and DeletedDate record deletion; DeletedBy and DeletedDate are
        /// nullable and stay null while IsDeleted is false unless set.
        /// </summary>
        public bool IsDeleted { get; set; }

        public int? DeletedBy { get; set; }

        public DateTime? DeletedDate { get; set; }
    }
}
