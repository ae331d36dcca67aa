/*
 * One lookup detail entry under its lookup code, named in English and Arabic.
 */
namespace NotificationServiceModels
{
    public class EmailLookupModel
    {
        public int LookupDetailCode { get; set; }
        public int LookupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
