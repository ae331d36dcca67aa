/*
 * Groups plain data carriers with no behavior. SendEmailDataThread bundles the user, branch,
 * language, connection strings and mail and WhatsApp options that sending mail needs.
 * LogDataThread bundles user and connection details with an HttpRequestBase.
 * SendMailAfterPrivilageFields supplies display labels for the names of who changed privileges and
 * of which user or group. SendPaySlipMailConfig keeps host settings mostly as strings, so whoever
 * reads them must parse them.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class SendEmailDataThread
    {
        public int UserCode { get; set; }
        public string ConnectionString { get; set; }
        public string LoggingConnectionString { get; set; }
        public string AppConnectionString { get; set; }
        public int BranchId { get; set; }
        public Base.Languages CurrentLanguage { get; set; }
        public byte LocationCode { get; set; }
        public bool VacationRequestAttachment { get; set; }
        public bool IsGeneralPassword { get; set; }
        public bool IsSendMail { get; set; }
        public string EmailFilesFolder { get; set; }
        /// <summary>
        /// Alternate addresses and numbers are plain strings with no format check.
        /// </summary>
        public string AternateReceiveEmail { get; set; }
        public string ApplicationPath { get; set; }
        public int CurrEmployeeCode { get; set; }
        public string WhatsAppAlternateMobileNumber { get; set; }
        public bool HasWhatsAppService { get; set; }
        public bool CanWorkBy465 { get; set; }
        /// <summary>
        /// An int setting whose values this class does not restrict.
        /// </summary>
        public int SendWhatsAppMessageSetting { get; set; }
        public int ClientCode { get; set; }
    }
    public class LogDataThread
    {
        public int UserCode { get; set; }
        public string ConnectionString { get; set; }
        public string LoggingConnectionString { get; set; }
        public string AppConnectionString { get; set; }
        public int BranchId { get; set; }
        /// <summary>
        /// Despite its name, this property holds an HttpRequestBase from System.Web, not a context.
        /// </summary>
        public System.Web.HttpRequestBase HttpContext { get; set; }
    }
    public class SendMailAfterPrivilageFields
    {
        /// <summary>
        /// Each property has only a label from CommonRes. English and Arabic variants come in
        /// pairs.
        /// </summary>
        [Display(ResourceType = typeof(Base.Resources.CommonRes), Name = "ChangePrivilageByNameLabel")]
        public string ChangePrivilageByName { get; set; }
        [Display(ResourceType = typeof(Base.Resources.CommonRes), Name = "ChangePrivilageByNameArLabel")]
        public string ChangePrivilageByNameAr { get; set; }

        [Display(ResourceType = typeof(Base.Resources.CommonRes), Name = "UserOrGroupNameLabel")]
        public string UserOrGroupName { get; set; }
        [Display(ResourceType = typeof(Base.Resources.CommonRes), Name = "UserOrGroupNameArLabel")]
        public string UserOrGroupNameAr { get; set; }
    }
    public class SendPaySlipMailConfig
    {
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Port and IsEnableSSL are strings, so consumers must convert them to a number and a bool.
        /// CanWorkBy465 is already a bool.
        /// </summary>
        public string Port { get; set; }
        public string DisplayName { get; set; }
        public string IsEnableSSL { get; set; }
        public bool CanWorkBy465 { get; set; }
    }
}
