/*
 * Three nullable integers: the two link column counts and a width.
 */
namespace Models.WorkFlow
{
    public class PartialOrganizationStructureModel
    {
        public int? LinkColumnCount4 { get; set; }
        public int? LinkColumnCount8 { get; set; }
        public int? Width { get; set; }
    }
}
