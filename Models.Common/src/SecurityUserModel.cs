/*
 * Describes one user account, marked for the dbo.SecurityUser table with SecurityUserCode as its
 * primary key. It combines stored columns, validation rules and display-only names, and it
 * implements IAuditModel. Labels and messages mostly come from SecurityUserRes, with the password
 * and email messages taken from shared Base resources. Child lists hold locations, favorite menus,
 * email notifications, general types, branches, default pages and report access. The constructor
 * creates four of these lists, and the other three start as null.
 */
using Models.Base;
using Models.BasicData;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [Table("SecurityUser", Schema = "dbo")]
    [PrimaryKey("SecurityUserCode")]
    public class SecurityUserModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so the model can exist without a key value; the class-level PrimaryKey
        /// attribute names this property.
        /// </summary>
        public int? SecurityUserCode { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable int because the value is never null. The Range
        /// starting at 1 therefore rejects the default 0, and it reports the same
        /// SecurityGroupRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "SecurityGroupLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "SecurityGroupRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "SecurityGroupRequired")]
        public int SecurityGroupCode { get; set; }

        /// <summary>
        /// A missing name fails Required, and a name of 31 or more characters fails MaxLength.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "UserNameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "UserNameRequired")]
        [MaxLength(30, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "UserNameExceededMaxLength")]
        public string UserName { get; set; }

        /// <summary>
        /// DataType.Password only marks the value for password-style display; it does not change
        /// how the value is held.
        /// </summary>
        [Display(ResourceType = typeof(Base.Resources.CommonRes), Name = "MsgPassword")]
        [Required(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgPasswordRequired")]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "IsActiveLabel")]
        public bool IsActive { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "IsAdminLabel")]
        public bool IsAdmin { get; set; }

        /// <summary>
        /// Lang is required, but MobileLang below has no validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "LangLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "LangRequired")]
        public string Lang { get; set; }

        public string MobileLang { get; set; }
        public string Skin { get; set; }

        /// <summary>
        /// Both names are required and capped at 150 characters each.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        public string UserImage { get; set; }
        public string ImagePath { get; set; }
        public bool IsEditable { get; set; }
        public string SecurityGroupName { get; set; }
        public string SignaturePhoto { get; set; }

        /// <summary>
        /// There is no Required here, so null passes. A value that is supplied must be at most 250
        /// characters and pass the EmailAddress check.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "EmailLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "EmailExceededMaxLength")]
        [EmailAddress(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string Email { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "RecieveEmailNotificationLabel")]
        public bool RecieveEmailNotifications { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "EmployeeLabel")]
        public int? EmployeeCode { get; set; }

        /// <summary>
        /// Nullable with no Required, so null passes Range. A supplied value below 1, such as 0,
        /// fails with UserTypeRequired.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "UserTypeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "UserTypeRequired")]
        public int? UserTypeCode { get; set; }

        public string EmployeeName { get; set; }
        public string UserTypeName { get; set; }
        public int? DefaultMenuCode { get; set; }
        public int? MaxStorageSize { get; set; }

        /// <summary>
        /// The Range starts at 0, so the default 0 is accepted and negatives such as -1 fail.
        /// </summary>
        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "SecurityLevelLabel")]
        [Range(0, int.MaxValue, ErrorMessageResourceType = typeof(Resources.SecurityUserRes), ErrorMessageResourceName = "SecurityLevelRequired")]
        public int SecurityLevel { get; set; }

        public System.DateTime? HiringDate { get; set; }
        public string Message { get; set; }
        public string Mobile { get; set; }
        public string IsVerificationLevelAtLogin { get; set; }
        public int? ClientUserCode { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "IsGeneralLabel")]
        public bool IsGeneral { get; set; }

        public int? PrivilageFromUserCode { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "MobileSkinLabel")]
        public string MobileSkin { get; set; }

        public bool IsFirstLogin { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "IsHrLabel")]
        public bool IsHr { get; set; }

        public bool ShowURLSetup { get; set; }
        public bool RecieveWhatsAppNotifications { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "AttendanceByProjectLabel")]
        public bool AttendanceByProject { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "RecruitResponsibleInterviewLabel")]
        public bool RecruitResponsibleInterview { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "AttendByMobileLabel")]
        public bool AttendByMobile { get; set; }

        [Display(ResourceType = typeof(Resources.SecurityUserRes), Name = "AllLocationsLabel")]
        public bool AllLocations { get; set; }

        /// <summary>
        /// Branches, default pages and report users are not created by the constructor and stay
        /// null until assigned. Check them before adding items.
        /// </summary>
        public List<SecurityUserLocationModel> SecurityUserLocations { get; set; }
        public List<SecurityUserFavoriteMenuModel> SecurityUserFavoriteMenus { get; set; }
        public List<SecurityUserEmailNotificationModel> SecurityUserEmailNotifications { get; set; }
        public List<SecUserGeneralTypeModel> SecUserGeneralTypes { get; set; }
        public List<SecurityUserBranchModel> SecurityUserBranches { get; set; }
        public List<DefaultPagesForParentMenuModel> DefaultPagesForParentMenu { get; set; }
        public List<ReportSecurityUserModel> ReportSecurityUsers { get; set; }
        public string AppConnectionString { get; set; }
        public int? DefaultBranchId { get; set; }
        public byte RandomPasswordStatus { get; set; }
        public string RandomPasswordStatusStr { get; set; }

        /// <summary>
        /// Declared virtual so a derived type can override it. No attribute here links it to
        /// EmployeeCode.
        /// </summary>
        public virtual EmployeeModel Employee { get; set; }

        /// <summary>
        /// Starts these four lists empty so callers can add items without a null check.
        /// </summary>
        public SecurityUserModel()
        {
            SecUserGeneralTypes = new List<SecUserGeneralTypeModel>();
            SecurityUserLocations = new List<SecurityUserLocationModel>();
            SecurityUserFavoriteMenus = new List<SecurityUserFavoriteMenuModel>();
            SecurityUserEmailNotifications = new List<SecurityUserEmailNotificationModel>();
        }
    }
}
