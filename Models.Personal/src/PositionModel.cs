/*
 * Describes one position by code, English and Arabic names, level, salary bounds and group codes;
 * every numeric field is nullable.
 */
namespace Models.Personal
{
    public class PositionModel
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? LevelCode { get; set; }
        public double? MinimumSalary { get; set; }
        public double? MaximumSalary { get; set; }
        public string CentralCode { get; set; }
        public int? PositionGroupCode { get; set; }
    }
}
