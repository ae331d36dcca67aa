/*
 * A month entry with a code and English and Arabic names.
 */
namespace NotificationServiceModels
{
    public class EmailMonthModel
    {
        public int EmailMonthCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
