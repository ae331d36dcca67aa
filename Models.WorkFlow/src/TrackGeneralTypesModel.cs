/*
 * Maps one row of dbo.WF_TrackGeneralTypes, linking a track by TrackId to a general type by byte
 * code, with references to both and TrackGeneralTypeCode as key.
 */
using Models.Base;
using Models.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_TrackGeneralTypes", Schema = "dbo")]
    [PrimaryKey("TrackGeneralTypeCode")]
    public class TrackGeneralTypesModel
    {
        public int TrackGeneralTypeCode { get; set; }
        public int TrackId { get; set; }
        public byte GeneralTypeCode { get; set; }
        public virtual GeneralTypeModel GeneralType { get; set; }
        public virtual TrackModel WF_Track { get; set; }
    }
}
