/*
 * Maps a CandidacyTypeDetails row as a detail of CandidacyTypes through CandidacyTypeCode, pairing
 * one candidacy type with one candidates type code.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
	#region Details

	[Table("CandidacyTypeDetails", Schema = "dbo")]
	[PrimaryKey("CandidacyTypeDetailCode")]
	[MasterTable("CandidacyTypes", "dbo")]
	[MasterTableForeignKey("CandidacyTypeCode")]
	public class CandidacyTypeDetailModel : IAuditModel
	{
		public int CandidacyTypeDetailCode { get; set; }
		public int CandidacyTypeCode { get; set; }

		public int CandidatesTypeCode { get; set; }
	} 
	#endregion
}
