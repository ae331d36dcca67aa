/*
 * Building lookup row, mapped unchanged to HousingBuildingModel.
 */
namespace DAL.Housing
{
	public partial class HousingBuildings
	{
		public string BuildingCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
	}
}
