namespace Models.DALTATOWebClients
{
    /// <summary>
    /// Whether the client holds the licence of a module.
    /// </summary>
    public class ClientModuleLicenseModel
    {
        public int AppModuleCode { get; set; }

        public bool IsLicensed { get; set; }

        public string LicenseNumber { get; set; }
    }
}
