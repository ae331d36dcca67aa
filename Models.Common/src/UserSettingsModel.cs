using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An user settings as the common repositories read and save it.
    /// </summary>
    public class UserSettingsModel
    {
        public string Arabic_Name { get; set; }

        public int? DefaultMenuCode { get; set; }

        public List<DefaultPagesForParentMenuModel> DefaultPagesForParentMenu { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public bool RecieveEmailNotifications { get; set; }

        public int? SecurityUserCode { get; set; }

        public List<SecurityUserEmailNotificationModel> UserEmailNotifications { get; set; }

        public List<SecurityUserFavoriteMenuModel> UserFavoriteMenus { get; set; }

        public string UserImage { get; set; }

        public string UserName { get; set; }
    }
}
