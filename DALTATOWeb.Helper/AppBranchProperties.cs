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
    }
}
