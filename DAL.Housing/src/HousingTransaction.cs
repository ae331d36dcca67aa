/*
 * One housing assignment, found by Serial. EmployeeCode 0 marks an occupant with no employee row,
 * and that occupant's Name and Arabic_Name are kept here instead.
 */
namespace DAL.Housing
{
	using System;
	
	public partial class HousingTransaction
	{
		public int Serial { get; set; }
		public Nullable<byte> HousingTypeCode { get; set; }
		public Nullable<int> EmployeeCode { get; set; }
		public string BuildingCode { get; set; }
		public string RoomNumber { get; set; }
		public string Position { get; set; }
		public Nullable<System.DateTime> HousingDate { get; set; }
		public string Name { get; set; }
		public string Arabic_Name { get; set; }
		public Nullable<double> PayrollSerial { get; set; }
	}
}
