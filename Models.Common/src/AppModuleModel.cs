namespace Models.Common
{
    /// <summary>
    /// An application module of the product (licensed or not).
    /// </summary>
    public class AppModuleModel
    {
        public int AppModuleCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
