namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityUser
    {
        public SecurityUser()
        {
            this.SecurityUserDetails = new HashSet<SecurityUserDetail>();
            this.SecurityUserFavoriteMenus = new HashSet<SecurityUserFavoriteMenu>();
            this.SecurityUserEmailNotification = new HashSet<SecurityUserEmailNotification>();
            this.SecurityUserLocations = new HashSet<SecurityUserLocation>();
            this.SecUserGeneralTypes = new HashSet<SecUserGeneralType>();
            this.SecurityUserBranches = new HashSet<SecurityUserBranch>();
        }

        public int SecurityUserCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public string Lang { get; set; }
        public string Skin { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Email { get; set; }
        public string UserImage { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public int? DefaultMenuCode { get; set; }
        public virtual ICollection<SecurityUserFavoriteMenu> SecurityUserFavoriteMenus { get; set; }
        public virtual ICollection<SecurityUserEmailNotification> SecurityUserEmailNotification { get; set; }
        public string Password { get; set; }
        public int? SecurityLevel { get; set; }
        public int? EmployeeCode { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsGeneral { get; set; }
        public bool IsEditable { get; set; }
        public string UserName { get; set; }
        public bool IsActive { get; set; }
        public int? UserTypeCode { get; set; }
        public byte RandomPasswordStatus { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual SecurityGroup SecurityGroup { get; set; }
        public virtual UserType UserType { get; set; }
        public virtual ICollection<SecurityUserLocation> SecurityUserLocations { get; set; }
        public bool IsFirstLogin { get; set; }
        public virtual ICollection<SecUserGeneralType> SecUserGeneralTypes { get; set; }
        public virtual ICollection<SecurityUserBranch> SecurityUserBranches { get; set; }
        public string SignaturePhoto { get; set; }
        public int? ClientUserCode { get; set; }
        public virtual ICollection<SecurityUserDetail> SecurityUserDetails { get; set; }
        public bool IsHr { get; set; }
        public bool RecruitResponsibleInterview { get; set; }
    }
}
