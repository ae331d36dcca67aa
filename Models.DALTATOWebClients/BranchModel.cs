using System.Collections.Generic;

namespace Models.DALTATOWebClients
{
    /// <summary>
    /// A branch of the client that a user signs in to: its database, its licence and its settings.
    /// </summary>
    public class BranchModel
    {
        public int BranchId { get; set; }

        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public string _password { get; set; }

        public int? EmployeesCountLicense { get; set; }

        public int? UsersCountLicense { get; set; }

        public int? ConcurrentUsersCountLicense { get; set; }

        public int? InventoryBranchCountLicense { get; set; }

        public List<BranchModuleLicenseModel> BranchModuleLicenses { get; set; }

        public Dictionary<string, string> AppSettings { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The branch's setting of that key (see ClientKeySetting), or null when it has none.
        /// </summary>
        public string GetAppSettingByKey(string key)
        {
            return AppSettings.TryGetValue(key, out var value) ? value : null;
        }
    }
}
