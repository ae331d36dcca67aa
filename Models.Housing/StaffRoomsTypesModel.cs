namespace Models.Housing
{
    public class StaffRoomsTypesModel
    {
        public byte RoomTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
