/*
 * Holds one TimePermissionCode together with its Name and Arabic_Name display text.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class PermissionTypeModel
    {
        public  byte TimePermissionCode { get; set; }
        public string Name { get; set; }

        public string Arabic_Name{ get; set; }
    }
}
