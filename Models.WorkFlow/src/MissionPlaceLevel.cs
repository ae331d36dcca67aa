/*
 * Maps rows of the WF_MissionPlaceLevel table, keyed by MissionPlaceLevelCode, each linking a
 * mission place code to a level, band, amount and selection flag, and declares MissionPlaceEmp, a
 * value pair of a mission place code and an employee code.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MissionPlaceLevel", Schema = "dbo")]
    [PrimaryKey(nameof(MissionPlaceLevelCode))]
    public class MissionPlaceLevelModel : IAuditModel
    {
        public int MissionPlaceLevelCode { get; set; }

        public int MissionPlaceCode { get; set; }

        public byte LevelCode { get; set; }

        public double Amount { get; set; }

        public int BandCode { get; set; }

        public string LevelName { get; set; }

        public bool IsSelected { get; set; }
    }

    public struct MissionPlaceEmp
    {
        public int MissionPlaceCode { get; set; }

        public int EmployeeCode { get; set; }
    }
}
