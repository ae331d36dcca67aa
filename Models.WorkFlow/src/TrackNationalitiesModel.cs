/*
 * Maps one row of dbo.WF_TrackNationalities, linking a track to a byte nationality code, keyed by
 * a nullable TrackNationalityCode.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_TrackNationalities", Schema = "dbo")]
    [PrimaryKey("TrackNationalityCode")]
    public class TrackNationalitiesModel
    {
        public int? TrackNationalityCode { get; set; }
        public int TrackId { get; set; }
        public byte NationalityCode { get; set; }
        public virtual TrackModel WF_Track { get; set; }

    }
}
