using Models.Base;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// Holds one notification type's code and names in two languages, plus the templates that share
    /// its code.
    /// </summary>
    public class MobileNotificationTypeModel
    {
        public int MobileNotificationTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        /// <summary>
        /// The collection side of MobileNotificationTemplateModel.MobileNotificationType.
        /// </summary>
        public List<MobileNotificationTemplateModel> MobileNotificationTemplates { get; set; }
    }
}
