/*
 * Ties one security user to one location, with display names in both languages and a main-location
 * flag. The attributes map it to table SecurityUserLocation in schema dbo under the SecurityUser
 * master table through SecurityUserCode. LoggedUser.UserLocations holds a list of these.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{

    [PrimaryKey("SecurityUserLocationCode"), MasterTable("SecurityUser", "dbo"), Table("SecurityUserLocation", Schema = "dbo"), MasterTableForeignKey("SecurityUserCode")]
    public class SecurityUserLocationModel : IAuditModel
    {
        public int SecurityUserLocationCode { get; set; }
        public int SecurityUserCode { get; set; }
        public byte LocationCode { get; set; }
        public string LocationName { get; set; }
        public string LocationNameAr { get; set; }
        public bool IsMainLocation { get; set; }
    }
}
