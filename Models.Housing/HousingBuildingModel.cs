namespace Models.Housing
{
    public class HousingBuildingModel
    {
        public string BuildingCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
