namespace Models.Common
{
    /// <summary>
    /// A hrstatus as the common repositories read and save it.
    /// </summary>
    public class HRStatusModel
    {
        public string Arabic_Name { get; set; }

        public int HRStatusCode { get; set; }

        public string Name { get; set; }
    }
}
