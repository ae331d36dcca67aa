/*
 * Housing type lookup row with a byte code, mapped to HousingTypeModel.
 */
namespace DAL.Housing
{
	public partial class HousingTypes
	{
		public byte HousingTypeCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
	}
}
