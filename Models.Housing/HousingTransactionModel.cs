using System;

namespace Models.Housing
{
    /// <summary>
    /// An employee's (or, with EmployeeCode 0, a named occupant's) assignment to a room.
    /// </summary>
    public class HousingTransactionModel
    {
        public int? Serial { get; set; }
        public byte? HousingTypeCode { get; set; }
        public int? EmployeeCode { get; set; }
        public string BuildingCode { get; set; }
        public string RoomNumber { get; set; }
        public string Position { get; set; }
        public DateTime? HousingDate { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string HousingTypeName { get; set; }
        public string BuildingName { get; set; }
    }
}
