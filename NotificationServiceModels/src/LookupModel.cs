/*
 * A lookup's code and its name.
 */
namespace NotificationServiceModels
{
    public class LookupModel
    {
        public int LookupCode { get; set; }
        public string LookupName { get; set; }
    }
}
