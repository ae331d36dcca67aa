/*
 * Holds one track's settings together with the organisational, employee and contract fields that
 * travel with it, as plain settable properties with no logic. Nullable codes keep an unset value
 * apart from zero, and one display attribute controls how the contract end date renders.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.ApiDto
{
    public class ApiTrackModel
    {
        /// <summary>
        /// Nullable, so a track without an id keeps null rather than zero.
        /// </summary>
        public int? TrackId { get; set; }
        public string TrackName { get; set; }
        public string TrackNameEn { get; set; }
        public int RequestTypeId { get; set; }
        public bool IsOrdered { get; set; }
        public bool IsBridge { get; set; }
        public bool IsDefault { get; set; }
        public byte? VacationCode { get; set; }
        public bool IsOverloadBudget { get; set; }
        public int? GeneralRequestTypeCode { get; set; }
        public byte? TimePermissionCode { get; set; }
        public int? MonthlyEffectTypeCode { get; set; }
        public int? LetterAuthenticationCode { get; set; }
        public bool AllowSkipMainTrack { get; set; }

        public string LocationName { get; set; }
        public string DivisionName { get; set; }
        public string PositionName { get; set; }
        public bool IsExist { get; set; }
        public string CostCenterName { get; set; }
        public string LevelName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string OldSectionCode { get; set; }
        public Nullable<byte> LevelCode { get; set; }
        public string DivisionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string SectionCode { get; set; }
        public string CostCenter { get; set; }
        public Nullable<DateTime> HiringDate { get; set; }

        /// <summary>
        /// Display helpers that honour this attribute render the date as a four-digit year, month
        /// and day joined by hyphens, while the stored value itself is unchanged.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<DateTime> ContractEndDate { get; set; }
        public string HiringDateHijri { get; set; }
        public bool Hrstatus { get; set; }
        /// <summary>
        /// Not tied to Hrstatus above, since each one is set on its own.
        /// </summary>
        public Nullable<int> HrstatusCode { get; set; }
        public bool IsClosed { get; set; }
    }
}
