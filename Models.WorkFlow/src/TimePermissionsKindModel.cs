/*
 * Holds a late-or-early code with its name and Arabic name.
 */
namespace Models.WorkFlow
{
    public class TimePermissionsKindModel
    {
        public byte ComeLateOrOutEarly { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

    }
}
