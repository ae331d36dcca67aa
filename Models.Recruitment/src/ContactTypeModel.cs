/*
 * Holds a contact type's code with its English and Arabic names.
 */
namespace Models.Recruitment
{
    public class ContactTypeModel
    {
        public int ContactTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
