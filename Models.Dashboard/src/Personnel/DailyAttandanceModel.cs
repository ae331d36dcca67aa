/*
 * Holds one attendance or vacation category with its employee count, names, abbreviation and a
 * float colour value for charting.
 */
namespace Models.Dashboard.Personnel
{
    public class DailyAttandanceModel
    {
        public int VacationCode { get; set; }
        public int CountOfEmployeeAttendance { get; set; }

        public string Abbreviation { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public float MYColor { get; set; }
    }
}
