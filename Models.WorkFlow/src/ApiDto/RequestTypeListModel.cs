/*
 * Compact request-type entry for lists: id, two names and an icon string.
 */
namespace Models.WorkFlow.ApiDto
{
    public class RequestTypeListModel
    {
        public int RequestTypeId { get; set; }
        public string RequestTypeName { get; set; }
        public string RequestTypeNameEn { get; set; }
        public string Icon { get; set; }
    }
}
