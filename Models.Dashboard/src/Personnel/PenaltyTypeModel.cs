/*
 * Holds one department's penalty count with names, abbreviation and a float colour value for
 * charting.
 */
namespace Models.Dashboard.Personnel
{
    public class PenaltyTypeModel
    {
        public int DepartmentCode { get; set; }
        public int CountOfDepartmentPenalty { get; set; }
        public string Abbreviation { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public float MYColor { get; set; }
    }
}
