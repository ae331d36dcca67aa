/*
 * Room type lookup row with a byte code, mapped to StaffRoomsTypesModel.
 */
namespace DAL.Housing
{
	public partial class StaffRoomsTypes
	{
		public byte RoomTypeCode { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
	}
}
