/*
 * Request holding a recruit job code and an array of selected document ids.
 */
namespace Models.Recruitment
{
    public class SaveJobDocumentTypeModel
    {
        public int recruitJobCode { get; set; }
        public int[] selectedIds { get; set; }
    }
}
