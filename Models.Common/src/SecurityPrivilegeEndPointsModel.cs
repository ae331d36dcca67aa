/*
 * Describes one endpoint by API, area, controller and action names plus an HTTP method string,
 * keyed by Id, with no attributes or validation.
 */
using Models.BasicData;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    public class SecurityPrivilegeEndPointsModel
    {

        public int Id { get; set; }
        public string ApiName { get; set; }
        public string AreaName { get; set; }
        public string ControllerName { get; set; }
        public string ActionName { get; set; }
        public string HTTPMethod { get; set; }
    }
}
