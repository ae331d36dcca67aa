/*
 * Pairs a numeric user type code with its English and Arabic names.
 */
namespace NotificationServiceModels
{
    public class EmailUserTypeModel
    {
        public int UserTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
