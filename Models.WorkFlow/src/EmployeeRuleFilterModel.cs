/*
 * Describes a rule filter that picks out employees by ranges and by sets of organisational codes.
 * Ranges are from/to pairs of nullable codes and dates. Each set is kept as a comma-separated
 * string, paired with a list property that parses that string afresh on every read and ignores
 * assignments. IsActive is a nullable bool, and IsActiveByte mirrors it as 1, 0 or null, so either
 * form can be bound.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Models.Base.Resources;

#endregion

namespace Models.WorkFlow
{
    /// <summary>
    /// Set of filters for the work flow list of employees who will send approvals.
    /// </summary>
    public class EmployeeRuleFilterModel
    {
        #region Public Properties

        public int? EmployeeRuleFilterId { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "NameLabel")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ArabicNameLabel")]
        public string Arabic_Name { get; set; }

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

        [Display(ResourceType = typeof(CommonRes), Name = "FromPositionGroupLabel")]
        public int? FromPositionsGroupCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "ToPositionGroupLabel")]
        public int? ToPositionsGroupCode { get; set; }
        /// <summary>
        /// The attribute still applies to the property below despite the blank line, because C#
        /// attaches an attribute to the next declaration. The same holds for each attribute down to
        /// IsActive.
        /// </summary>
        [Display(ResourceType = typeof(CommonRes), Name = "FromSectionGroupLabel")]

        public int? FromSectionGroupCode { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = "ToSectionGroupLabel")]

        public int? ToSectionGroupCode { get; set; }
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
        /// Labels the nullable flag itself with the "status" key. IsActiveByte below carries its
        /// own, separate label.
        /// </summary>
        [Display(ResourceType = typeof(CommonRes), Name = "status")]

        public bool? IsActive { get; set; }

        /// <summary>
        /// Byte view of IsActive, worked out on each read and written back on each set. True maps
        /// to 1, false to 0, and null to null.
        /// </summary>
        [Display(ResourceType = typeof(CommonRes), Name = "IsActiveOnlyLabel")]
        public byte? IsActiveByte
        {
            get
            {
                // A missing IsActive value gives a null byte, so "unset" never collapses into 0.
                if (!IsActive.HasValue)
                    return null;
                return new byte?(IsActive.GetValueOrDefault() ? (byte)1 : (byte)0);
            }
            set
            {
                // Assigning null clears IsActive back to unset.
                if (!value.HasValue)
                {
                    IsActive = null;
                    return;
                }

                // Any non-null value other than 1 becomes false. For example, assigning 2 and
                // assigning 0 both leave IsActive false.
                IsActive = value == 1;
            }
        }

        /// <summary>
        /// Comma-separated location codes. LocationCodeLst reads them back, parsing each entry as a
        /// byte.
        /// </summary>
        public string LocationCodes { get; set; }

        public string DivisionCodes { get; set; }

        public string DepartmentCodes { get; set; }

        public string SectionCodes { get; set; }

        public string PositionCodes { get; set; }

        public string LevelCodes { get; set; }

        public string PositionGroupCodes { get; set; }

        public string SectionGroupCodes { get; set; }

        /// <summary>
        /// Unlike the code sets around it, the salary pay way is a single nullable int.
        /// </summary>
        public int? SalaryPayWayCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "SecurityGroupLabel")]
        public string SecurityGroupCodes { get; set; }

        public string GeneralTypeCodes { get; set; }

        public string EmployeeFilter { get; set; }

        /// <summary>
        /// Detail rows for this filter. Nothing in this class fills or reads them.
        /// </summary>
        public virtual ICollection<EmployeeRuleFilterDetailModel> Details { get; set; }

        /// <summary>
        /// Parses SecurityGroupCodes on every read; for example, "1,4,7" gives the bytes 1, 4 and
        /// 7. A null string gives null. byte.Parse throws on an empty string, on an empty entry
        /// such as the middle one in "1,,2", and on any value above 255. The setter discards what
        /// is assigned, so the list always reflects the string.
        /// </summary>
        public List<byte> SecurityGroupCodeLst { get { return SecurityGroupCodes == null ? null : SecurityGroupCodes.Split(',').Select(byte.Parse).ToList(); } set { } }

        /// <summary>
        /// GeneralTypeCodes gets the same parsing as SecurityGroupCodeLst: null in gives null out,
        /// and every entry must fit in a byte.
        /// </summary>
        public List<byte> GeneralTypeCodeLst { get { return GeneralTypeCodes == null ? null : GeneralTypeCodes.Split(',').Select(byte.Parse).ToList(); } set { } }

        /// <summary>
        /// Parses LocationCodes into bytes the same way; an entry such as 300 throws an
        /// OverflowException.
        /// </summary>
        public List<byte> LocationCodeLst { get { return LocationCodes == null ? null : LocationCodes.Split(',').Select(byte.Parse).ToList(); } set { } }

        /// <summary>
        /// Parses each entry as an int, so values up to int's range are accepted. An empty entry or
        /// a non-number throws.
        /// </summary>
        public List<int> PositionGroupCodeLst { get { return PositionGroupCodes == null ? null : PositionGroupCodes.Split(',').Select(int.Parse).ToList(); } set { } }

        /// <summary>
        /// Same int parsing as PositionGroupCodeLst, applied to SectionGroupCodes.
        /// </summary>
        public List<int> SectionGroupCodeLst { get { return SectionGroupCodes == null ? null : SectionGroupCodes.Split(',').Select(int.Parse).ToList(); } set { } }

        /// <summary>
        /// Splits only, with no parsing, so entries stay as text. "A,,B" gives three entries with
        /// an empty middle one, and an empty string gives a one-element list holding an empty
        /// string.
        /// </summary>
        public List<string> DivisionCodeLst { get { return DivisionCodes == null ? null : DivisionCodes.Split(',').ToList(); } set { } }

        /// <summary>
        /// Each read builds a new list, so adding to the returned list leaves DepartmentCodes
        /// unchanged.
        /// </summary>
        public List<string> DepartmentCodeLst { get { return DepartmentCodes == null ? null : DepartmentCodes.Split(',').ToList(); } set { } }

        /// <summary>
        /// Same split-only handling as DivisionCodeLst, applied to SectionCodes.
        /// </summary>
        public List<string> SectionCodeLst { get { return SectionCodes == null ? null : SectionCodes.Split(',').ToList(); } set { } }

        /// <summary>
        /// Same split-only handling, applied to PositionCodes. The setter ignores any assigned
        /// list.
        /// </summary>
        public List<string> PositionCodeLst { get { return PositionCodes == null ? null : PositionCodes.Split(',').ToList(); } set { } }

        /// <summary>
        /// Parses LevelCodes as bytes, with the same null and exception behaviour as
        /// SecurityGroupCodeLst.
        /// </summary>
        public List<byte> LevelCodeLst { get { return LevelCodes == null ? null : LevelCodes.Split(',').Select(byte.Parse).ToList(); } set { } }

        #endregion
    }
}
