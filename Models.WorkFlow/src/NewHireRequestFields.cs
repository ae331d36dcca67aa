/*
 * Extends RequestFields with a name and an Arabic name. It uses fully qualified DataAnnotations
 * attributes instead of using directives, and its labels come from NewHireRequestRes.
 */
namespace Models.WorkFlow
{
    public class NewHireRequestFields : RequestFields
    {
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(Resources.NewHireRequestRes),
            Name = "NameLabel")]
        public string Name { get; set; }

        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(Resources.NewHireRequestRes),
            Name = "Arabic_NameLabel")]
        public string Arabic_Name { get; set; }
    }
}
