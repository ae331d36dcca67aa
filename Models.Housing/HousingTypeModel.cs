namespace Models.Housing
{
    public class HousingTypeModel
    {
        public byte HousingTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
