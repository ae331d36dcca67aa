/*
 * Carries a security user's account fields and navigations. UserPendingName and UserPendingNameAr
 * read Name and Arabic_Name directly, or go through EmployeeCodeNavigation when the request type's
 * DisplayUserName is 0.
 */
using Models.BasicData;

namespace Models.WorkFlow.ApiDto
{
    public class ApiSecurityUserModel
    {
        public int? SecurityUserCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public string Lang { get; set; }
        public string Skin { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string UserImage { get; set; }
        public bool IsEditable { get; set; }
        public string Email { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public int? EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        public int? DefaultMenuCode { get; set; }
        public int? MaxStorageSize { get; set; }
        public int SecurityLevel { get; set; }
        public string SignaturePhoto { get; set; }
        public bool? IsFirstLogin { get; set; }
        /// <summary>
        /// The Name and Arabic_Name of this BasicData EmployeeModel are what pending-signer names
        /// show in that case.
        /// </summary>
        public virtual EmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual UserTypeModel UserTypeCodeNavigation { get; set; }
    }
}
