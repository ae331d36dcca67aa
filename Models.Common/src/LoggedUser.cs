/*
 * Carries the signed-in user's session: client, selected branch, identity and credentials with
 * validation attributes, flags, names, and the lists of authorities, locations, menus, employees,
 * sections, departments, divisions and privileges that scope what the user may see. The
 * constructor fills most of these lists with empty lists, so callers can add to them without a
 * null check. AuthorityM describes one authority entry. EmployeePrivilage groups three of the same
 * scope lists on their own.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Common.Resources;
using Models.DALTATOWebClients;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class LoggedUser
    {
        public ClientModel Client { get; set; }

        /// <summary>
        /// Declared as a public field rather than a property, and may be null.
        /// </summary>
        public byte? SecurityLevel;

        /// <summary>
        /// Required alone never fails on an int because an int always has a value. The Range check
        /// from 1 is what rejects the default 0, and it reports the same BranchRequired message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = "BranchRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = "BranchRequired")]
        public int SelectedBranchId { get; set; }
        public BranchModel SelectedBranch { get; set; }
        public int UserCode { get; set; }
        public int GroupCode { get; set; }


        /// <summary>
        /// Both messages come from SecurityUserRes: a null or empty name fails Required, and a name
        /// of 31 characters or more fails MaxLength.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = "UserNameRequired")]
        [MaxLength(30, ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = "UserNameExceededMaxLength")]
        public string UserName { get; set; }

        /// <summary>
        /// The messages come from ValidationMessageRes, not SecurityUserRes. The same 30-character
        /// ceiling applies, so a 31-character password fails.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgPasswordRequired")]
        [MaxLength(30, ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgPasswordExceededMaxLength")]
        public string Password { get; set; }
        public int ForgotPasswordCode { get; set; }
        public string Email { get; set; }


        /// <summary>
        /// Compares both sides in lower case, so "Daltato" and "DALTATO" both match.
        /// </summary>
        public bool IsDALTATO
        {
            get
            {
                return UserName.ToLower() == "DALTATO".ToLower();
            }
        }
        public string CaptchaInputText { get; set; }
        /// <summary>
        /// Compare checks this value against CaptchaInputText during validation. Any difference,
        /// including letter case, fails with MsgCaptchaCodeInvalid.
        /// </summary>
        [Compare("CaptchaInputText", ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = "MsgCaptchaCodeInvalid")]
        public string ConframCaptchaInputText { get; set; }

        public bool IsGeneralPassword { get; set; }

        public bool IsSendMail { get; set; }
        public bool IsFirstLogin { get; set; }
        /// <summary>
        /// A byte, matching LocationModel.LocationCode, so values range from 0 to 255.
        /// </summary>
        public byte LocationCode { get; set; }

        public string DepartmentCode { get; set; }
        public byte? GeneralTypeCode { get; set; }

        public bool IsMainLocation { get; set; }

        public bool? Sex { get; set; }
        /// <summary>
        /// A byte rather than a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public byte IsAdmin { get; set; }
        public bool IsSymphony { get; set; }
        public string Lang { get; set; }
        public string Skin { get; set; }

        public string Name { get; set; }


        public string Arabic_Name { get; set; }
        public string UserImage { get; set; }
        public bool RememberMe { get; set; }

        public int? EmployeeCode { get; set; }

        public int ACAuthorityCode { get; set; }
        public int CEOAuthorityCode { get; set; }

        public string SectionCode { get; set; }

        public List<AuthorityM> UserAuthorities { get; set; }
        /// <summary>
        /// Unlike UserAuthorities, this list is not created by the constructor and stays null until
        /// it is assigned.
        /// </summary>
        public List<AuthorityM> UserAuthorityLst { get; set; }

        public int UserAuthorityCode { get; set; }

        public List<SecurityUserLocationModel> UserLocations { get; set; }

        /// <summary>
        /// Neither menu list is created by the constructor, so both are null until assigned.
        /// UserFavoriteMenus below does start empty.
        /// </summary>
        public List<SystemMenuModel> MainMenuList { get; set; }
        public List<SystemMenuModel> SubMenuList { get; set; }

        public int MainMenuCode { get; set; }
        public int? DefaultMenuCode { get; set; }
        public List<SystemMenuModel> UserFavoriteMenus { get; set; }

        public LoggedUser()
        {
            UserAuthorities = new List<AuthorityM>();
            UserEmployeesFullOption = new List<int>();
            UserEmployees = new List<int>();
            UserSections = new List<string>();
            UserDepartments = new List<string>();
            UserDivisions = new List<string>();
            UserLocations = new List<SecurityUserLocationModel>();
            UserFavoriteMenus = new List<SystemMenuModel>();
            UserPrivileges = new List<int>();
        }
        public List<int> UserEmployees { get; set; }
        public List<string> UserSections { get; set; }
        public List<int> UserEmployeesFullOption { get; set; }
        public List<string> UserDepartments { get; set; }
        public List<string> UserDivisions { get; set; }



        public List<int> UserPrivileges { get; set; }

        public string Token { get; set; }
        public string RedirectURL { get; set; }

        public bool IsGeneral { get; set; }
        public string EmployeeGuide { get; set; }
    }

    /// <summary>
    /// One authority with its code, serials, kind, names and delegate and default flags.
    /// UserAuthorities and UserAuthorityLst hold lists of these.
    /// </summary>
    public class AuthorityM
    {
        public int AuthorityCode { get; set; }
        public string AuthoritySerial { get; set; }
        public string ExternalAuthoritySerial { get; set; }
        public byte AuthorityKind { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsDelegate { get; set; }
        public bool IsDefault { get; set; }
    }
    /// <summary>
    /// Holds the same three employee and section lists that LoggedUser carries, but it has no
    /// constructor that creates them, so each is null until set.
    /// </summary>
    public class EmployeePrivilage
    {
        public List<int> UserEmployees { get; set; }
        public List<string> UserSections { get; set; }
        public List<int> UserEmployeesFullOption { get; set; }
    }
}
