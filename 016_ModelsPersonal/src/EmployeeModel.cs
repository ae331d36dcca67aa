namespace Models.Personal
{
    /// <summary>
    /// An employee's personal details.
    /// </summary>
    public class EmployeeModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string English_Name { get; set; }

        public string EMail { get; set; }

        public byte? LevelCode { get; set; }

        public int? DelegationId { get; set; }

        public string Mobile { get; set; }

        public byte? Active { get; set; }

        public int? UserId { get; set; }

        public bool IsSelected { get; set; }

        public byte? LocationCode { get; set; }

        public string PositionCode { get; set; }

        public string UserFullName { get; set; }

        public string SectionName { get; set; }
    }
}
