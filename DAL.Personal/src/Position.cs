namespace DAL.Personal
{
    /// <summary>
    /// A job position and its salary range.
    /// </summary>
    public partial class Position
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? LevelCode { get; set; }
        public double? MinimumSalary { get; set; }
        public double? MaximumSalary { get; set; }
        public string CentralCode { get; set; }
    }
}
