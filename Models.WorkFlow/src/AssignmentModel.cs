/*
 * Holds one assignment's serial number with its name in two language variants, as plain settable
 * properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace Models.WorkFlow
{
    public class AssignmentModel
    {
        public int Serial { get; set; }
        public string AssignmentName { get; set; }
        public string AssignmentName_Arabic { get; set; }
    }
}
