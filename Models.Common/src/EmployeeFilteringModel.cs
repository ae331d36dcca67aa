/*
 * Collects employee selection criteria: from/to bounds for location, division, department,
 * section, position, level and their groups, several date ranges, an active flag, and
 * comma-separated code strings. Each *Codes string holds a multi-selection, and its matching
 * *CodeLst property parses that string again on every read. Callers therefore set the string and
 * read the list. No member checks that a From value is at or below its To value.
 */
using Models.Base;
using Models.Base.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Models.Common
{
    public class EmployeeFilteringModel
    {
        public int EmployeeFiltersId { get; set; }

        public byte TypeCode { get; set; }

        public int ReferenceId { get; set; }

        /// <summary>
        /// Byte-sized bound, so location codes here run 0 to 255; null means no bound was given.
        /// </summary>
        [Display(ResourceType = typeof(CommonRes), Name = "FromLocationLabel")]
        public byte? FromLocationCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToLocationLabel")]
        public byte? ToLocationCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromDivisionLabel")]
        public string FromDivisionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToDivisionLabel")]
        public string ToDivisionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromDepartmentLabel")]
        public string FromDepartmentCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToDepartmentLabel")]
        public string ToDepartmentCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromSectionLabel")]
        public string FromSectionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToSectionLabel")]
        public string ToSectionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromPositionLabel")]
        public string FromPositionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToPositionLabel")]
        public string ToPositionCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromLevelLabel")]
        public byte? FromLevelCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToLevelLabel")]
        public byte? ToLevelCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromContractDateLabel")]
        public DateTime? FromContractDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToContractDateLabel")]
        public DateTime? ToContractDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromProbationDateLabel")]
        public DateTime? FromProbationDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToProbationDateLabel")]
        public DateTime? ToProbationDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromContractExpireDateLabel")]
        public DateTime? FromContractExpireDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToContractExpireDateLabel")]
        public DateTime? ToContractExpireDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromHiringDateLabel")]
        public DateTime? FromHiringDate { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToHiringDateLabel")]
        public DateTime? ToHiringDate { get; set; }

        /// <summary>
        /// Shares its value with IsActiveByte below, so setting either one changes both.
        /// </summary>
        [Display(ResourceType = typeof(CommonRes), Name = "status")]
        public bool? IsActive { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "IsActiveOnlyLabel")]
        public byte? IsActiveByte {
            // true reads as 1, false as 0, and unset as null.
            get { return IsActive.HasValue ? (IsActive.Value ? (byte)1 : (byte)0) : (byte?)null; }
            // Only 1 sets true; null clears IsActive, and any other byte, such as 0 or 2, sets
            // false.
            set { IsActive = value.HasValue ? value.Value == 1 : (bool?)null; }
        }

        public bool IsFromVuexy { get; set; }

        //DepartmentGroup
        [Display(ResourceType = typeof(CommonRes), Name = "FromDepartmentGroupLabel")]
        public int? FromDepartmentGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToDepartmentGroupLabel")]
        public int? ToDepartmentGroupCode { get; set; }

        //DivisionGroup
        [Display(ResourceType = typeof(CommonRes), Name = "FromDivisionGroupLabel")]
        public int? FromDivisionGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToDivisionGroupLabel")]
        public int? ToDivisionGroupCode { get; set; }


        public string DepartmentGroupCodes { get; set; }

        public string DivisionGroupCodes { get; set; }

        /// <summary>
        /// Splits DepartmentGroupCodes on commas and parses each piece: "4,7,12" gives [4, 7, 12],
        /// null gives null, and "4, 7" also works because int.Parse accepts surrounding spaces. An
        /// empty string or a trailing comma leaves an empty piece, and int.Parse then throws
        /// FormatException. The setter discards its value, so assign DepartmentGroupCodes instead.
        /// Each read builds a new list, so changes made to a returned list are lost.
        /// </summary>
        public List<int> DepartmentGroupCodeLst
        {
            get => DepartmentGroupCodes?.Split(',').Select(int.Parse).ToList();
            set { }
        }

        /// <summary>
        /// Same parsing and ignored setter as DepartmentGroupCodeLst, reading DivisionGroupCodes.
        /// </summary>
        public List<int> DivisionGroupCodeLst
        {
            get => DivisionGroupCodes?.Split(',').Select(int.Parse).ToList();
            set { }
        }

        [Display(ResourceType = typeof(CommonRes), Name = "FromSectionGroupLabel")]
        public int? FromSectionGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToSectionGroupLabel")]
        public int? ToSectionGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "FromPositionGroupLabel")]
        public int? FromPositionsGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToPositionGroupLabel")]
        public int? ToPositionsGroupCode { get; set; }

        public string PositionGroupCodes { get; set; }

        public string SectionGroupCodes { get; set; }

        /// <summary>
        /// Same parsing and ignored setter as DepartmentGroupCodeLst, reading PositionGroupCodes.
        /// </summary>
        public List<int> PositionGroupCodeLst
        {
            get => PositionGroupCodes?.Split(',').Select(int.Parse).ToList();
            set { }
        }

        /// <summary>
        /// Same parsing and ignored setter as DepartmentGroupCodeLst, reading SectionGroupCodes.
        /// </summary>
        public List<int> SectionGroupCodeLst
        {
            get => SectionGroupCodes?.Split(',').Select(int.Parse).ToList();
            set { }
        }

        /// <summary>
        /// Parses with byte.Parse, so a piece outside 0 to 255, such as "300" in "3,300" or "-1",
        /// throws OverflowException. Empty pieces throw FormatException, as in the int lists.
        /// </summary>
        public List<byte> LocationCodeLst
        {
            get => LocationCodes?.Split(',').Select(byte.Parse).ToList();
            set { }
        }

        /// <summary>
        /// Splits without trimming or parsing: "A1, B2" gives "A1" and " B2" with a leading space,
        /// and an empty string gives one empty entry rather than an empty list.
        /// </summary>
        public List<string> DivisionCodeLst
        {
            get => DivisionCodes?.Split(',').ToList();
            set { }
        }

        /// <summary>
        /// Same plain split as DivisionCodeLst, over DepartmentCodes.
        /// </summary>
        public List<string> DepartmentCodeLst
        {
            get => DepartmentCodes?.Split(',').ToList();
            set { }
        }

        /// <summary>
        /// Same plain split as DivisionCodeLst, over SectionCodes.
        /// </summary>
        public List<string> SectionCodeLst
        {
            get => SectionCodes?.Split(',').ToList();
            set { }
        }

        /// <summary>
        /// Same plain split as DivisionCodeLst, over PositionCodes.
        /// </summary>
        public List<string> PositionCodeLst
        {
            get => PositionCodes?.Split(',').ToList();
            set { }
        }

        /// <summary>
        /// Byte parsing as in LocationCodeLst, so pieces above 255 throw OverflowException.
        /// </summary>
        public List<byte> LevelCodeLst
        {
            get => LevelCodes?.Split(',').Select(byte.Parse).ToList();
            set { }
        }

        /// <summary>
        /// Comma-separated source strings for the matching *CodeLst getters above; each getter
        /// re-reads its string on every access.
        /// </summary>
        public string LocationCodes { get; set; }
        public string DivisionCodes { get; set; }
        public string DepartmentCodes { get; set; }
        public string SectionCodes { get; set; }
        public string PositionCodes { get; set; }
        public string LevelCodes { get; set; }
        public int? SalaryPayWayCode { get; set; }
    }
}
