/*
 * Holds one city: its numeric code, its Name and its Arabic_Name.
 */
namespace Models.WorkFlow
{
    public class CitiesModel
    {
        public int CityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

    }
}
