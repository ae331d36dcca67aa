/*
 * Links an endpoint id, a privilege id and a request type id in one row, with no mapping or
 * validation attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    public class SecurityPrivilegeEndPointsDetailsModel
    {
        public int Id { get; set; }
        public int SecurityPrivilegeEndPointId { get; set; }
        public int SecurityPrivilegeId { get; set; }
        public int RequestTypeId { get; set; }
    }
}
