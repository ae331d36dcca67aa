using System.Data.SqlClient;
using Models.Common;
using Models.DALTATOWebClients;

namespace DALTATOWeb.Helper
{
    /// <summary>
    /// The branch the application serves, set once at start-up from the configuration.
    /// </summary>
    public static class AppBranchProperties
    {
        public static string BranchAppConnection { get; set; }

        public static string PayrollAppConnection { get; set; }

        public static bool IsHijri { get; set; }

        public static BranchModel SelectedBranch { get; set; }

        /// <summary>
        /// The configuration parameter of that key from the branch's database, or null when there is
        /// none.
        /// </summary>
        public static ConfigParameterModel GetConfigParameter(string configKey)
        {
            using (var connection = new SqlConnection(BranchAppConnection))
            using (var command = new SqlCommand("SELECT ConfigKey, ConfigValue FROM ConfigParameter WHERE ConfigKey = @configKey", connection))
            {
                command.Parameters.AddWithValue("@configKey", configKey);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    return reader.Read() ? new ConfigParameterModel { ConfigKey = reader.GetString(0), ConfigValue = reader.IsDBNull(1) ? null : reader.GetString(1) } : null;
                }
            }
        }
    }
}
