/*
 * GetAvailablePlacesOfRoom takes Capacity minus ActualCapacity as the free places, and
 * ChangeRoomCapacity adjusts ActualCapacity. Both are bytes, with nulls counted as zero.
 */
namespace DAL.Housing
{
	using System;
	
	public partial class StaffRooms
	{
		public string RoomNumber { get; set; }
		public Nullable<byte> RoomTypeCode { get; set; }
		public Nullable<byte> Capacity { get; set; }
		public Nullable<byte> MaximumCapacity { get; set; }
		public string Place { get; set; }
		public Nullable<byte> ActualCapacity { get; set; }
		public string BuildingCode { get; set; }
		public string DepartmentCode { get; set; }
		public Nullable<bool> Closed { get; set; }
	}
}
