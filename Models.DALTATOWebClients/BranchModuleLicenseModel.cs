namespace Models.DALTATOWebClients
{
    /// <summary>
    /// Whether a branch holds the licence of a module.
    /// </summary>
    public class BranchModuleLicenseModel
    {
        public int AppModuleCode { get; set; }

        public bool IsLicensed { get; set; }

        public string LicenseNumber { get; set; }
    }
}
