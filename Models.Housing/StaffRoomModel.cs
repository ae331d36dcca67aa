namespace Models.Housing
{
    public class StaffRoomModel
    {
        public string RoomNumber { get; set; }
        public byte? RoomTypeCode { get; set; }
        public byte? Capacity { get; set; }
        public byte? MaximumCapacity { get; set; }
        public string Place { get; set; }
        public byte? ActualCapacity { get; set; }
        public string BuildingCode { get; set; }
        public string DepartmentCode { get; set; }
        public bool? Closed { get; set; }
    }
}
