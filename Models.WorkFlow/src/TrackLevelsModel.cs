/*
 * Link entity for dbo.WF_TrackLeve that ties a track (TrackId) to a level (LevelCode) and exposes
 * both as navigation properties, with TrackLevelId as its own key.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [PrimaryKey(nameof(TrackLevelId))]
    [Table("WF_TrackLeve", Schema = "dbo")]

    public class TrackLevelsModel
    {
        public int TrackLevelId { get; set; }

        public int TrackId { get; set; }

        public byte LevelCode { get; set; }

        public virtual LevelModel Levels { get; set; }

        public virtual TrackModel WF_Tracks { get; set; }
    }
}
