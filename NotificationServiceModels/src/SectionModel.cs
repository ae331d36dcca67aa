/*
 * Pairs a section code, held as a string, with its Arabic name.
 */
namespace NotificationServiceModels
{
    public class SectionModel
    {
        public string SectionCode { get; set; }
        public string Arabic_Name { get; set; }
    }
}
