/*
 * Holds one ComeLateOrOutEarly code together with its Name and Arabic_Name display text.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class PermissionStatusModel
    {
        public byte ComeLateOrOutEarly { get; set; }
        public string Name { get; set; }

        public string Arabic_Name{ get; set; }
    }
}
