using System.Collections.Generic;

namespace Models.DALTATOWebClients
{
    /// <summary>
    /// A licensed client (customer) of the application, with the limits of its licence.
    /// </summary>
    public class ClientModel
    {
        public int? EmployeesCountLicense { get; set; }

        public int? UsersCountLicense { get; set; }

        public int? ConcurrentUsersCountLicense { get; set; }

        public int? InventoryBranchCountLicense { get; set; }

        public int? InventoryBranchAboveCount { get; set; }

        public string FtpApiUrl { get; set; }

        public bool? LicenseByClient { get; set; }

        public List<ClientModuleLicenseModel> ClientModuleLicenses { get; set; }
    }
}
