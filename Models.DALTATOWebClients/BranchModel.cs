using System.Collections.Generic;

namespace Models.DALTATOWebClients
{
    /// <summary>
    /// A branch of the client that a user signs in to, with the settings of that branch.
    /// </summary>
    public class BranchModel
    {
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
