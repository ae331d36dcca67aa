/*
 * Holds an integer accounts chart code with English and Arabic names.
 */
namespace Models.Common
{
    public class AccountsChartModel
    {
        public int AccountsChartCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
