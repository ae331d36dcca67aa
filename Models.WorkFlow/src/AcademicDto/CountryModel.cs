/*
 * Holds a country code with its English and Arabic names; no attributes apply.
 */
namespace Models.WorkFlow.AcademicDto
{
    public class CountryModel
    {
        public int CountryCode { get; set; }
        public string Name { get; set; }
        public string ArabicName { get; set; }
    }
}
