/*
 * Carries employee criteria tied to a request type id, as From/To code pairs and as lists of
 * location, division, department, section, position and level codes. RequestTypeEmployeeModel
 * turns each list into a comma-separated string of its distinct values through read-only getters.
 * ViewRequestTypeEmployeeModel has the same fields, but holds those strings as ordinary settable
 * properties. The six small option models each pair a code with a name and an IsSelected flag, one
 * per kind of code, matching the six lists.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Each From/To pair holds two codes of one kind and is nullable, so either end can be left
    /// unset; location and level codes are bytes (0–255) and the rest are strings.
    /// </summary>
    public class RequestTypeEmployeeModel
    {
        public int RequestTypeId { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLocationLabel")]
        public byte? FromLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLocationLabel")]
        public byte? ToLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDivisionLabel")]
        public string FromDivisionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDivisionLabel")]
        public string ToDivisionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDepartmentLabel")]
        public string FromDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDepartmentLabel")]
        public string ToDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromSectionLabel")]
        public string FromSectionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToSectionLabel")]
        public string ToSectionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromPositionLabel")]
        public string FromPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToPositionLabel")]
        public string ToPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLevelLabel")]
        public byte? FromLevelCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLevelLabel")]
        public byte? ToLevelCode { get; set; }

        /// <summary>
        /// Each list may hold several codes of one kind, repeats included; the getters below drop
        /// the repeats when they join.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "LocationsLabel")]
        public List<byte> LocationCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "DivisionsLabel")]
        public List<string> DivisionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "DepartmentsLabel")]
        public List<string> DepartmentCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "SectionsLabel")]
        public List<string> SectionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "PositionsLabel")]
        public List<string> PositionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "LevelsLabel")]
        public List<byte> LevelCodeLst { get; set; }

        /// <summary>
        /// Rebuilt on every read and has no setter, so change LocationCodeLst instead. A null list
        /// gives null; otherwise the distinct values are joined by commas with no spaces, so {4, 2,
        /// 4} gives "4,2", and an empty list gives an empty string rather than null.
        /// </summary>
        public string LocationCodes
        {
            get
            {
                if (LocationCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", LocationCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Same rule as LocationCodes, applied to division strings; Distinct compares them
        /// case-sensitively, so "a" and "A" both stay.
        /// </summary>
        public string DivisionCodes
        {
            get
            {
                if (DivisionCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", DivisionCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Same null and distinct-join rule as DivisionCodes.
        /// </summary>
        public string DepartmentCodes
        {
            get
            {
                if (DepartmentCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", DepartmentCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Same null and distinct-join rule as DivisionCodes.
        /// </summary>
        public string SectionCodes
        {
            get
            {
                if (SectionCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", SectionCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Same null and distinct-join rule as DivisionCodes.
        /// </summary>
        public string PositionCodes
        {
            get
            {
                if (PositionCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", PositionCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Same rule applied to byte level codes; {1, 1, 3} gives "1,3".
        /// </summary>
        public string LevelCodes
        {
            get
            {
                if (LevelCodeLst == null)
                {
                    return null;
                }

                return string.Join(",", LevelCodeLst.Distinct().ToList());
            }
        }

        /// <summary>
        /// Object form of the request type, next to the plain RequestTypeId; it is declared
        /// virtual, so a derived type may override it.
        /// </summary>
        public virtual RequestTypeModel WF_RequestType { get; set; }
    }

    /// <summary>
    /// Same fields as RequestTypeEmployeeModel, but the six joined-code strings are plain settable
    /// properties. They keep whatever is assigned and are not derived from the lists, so the
    /// strings and lists match only if whatever fills the object keeps them in step.
    /// </summary>
    public class ViewRequestTypeEmployeeModel
    {
        public int RequestTypeId { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLocationLabel")]
        public byte? FromLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLocationLabel")]
        public byte? ToLocationCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDivisionLabel")]
        public string FromDivisionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDivisionLabel")]
        public string ToDivisionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromDepartmentLabel")]
        public string FromDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToDepartmentLabel")]
        public string ToDepartmentCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromSectionLabel")]
        public string FromSectionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToSectionLabel")]
        public string ToSectionCode { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "FromPositionLabel")]
        public string FromPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToPositionLabel")]
        public string ToPositionCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FromLevelLabel")]
        public byte? FromLevelCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "ToLevelLabel")]
        public byte? ToLevelCode { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "LocationsLabel")]
        public List<byte> LocationCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "DivisionsLabel")]
        public List<string> DivisionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "DepartmentsLabel")]
        public List<string> DepartmentCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "SectionsLabel")]
        public List<string> SectionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "PositionsLabel")]
        public List<string> PositionCodeLst { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "LevelsLabel")]
        public List<byte> LevelCodeLst { get; set; }

        public string LocationCodes { get; set; }

        public string DivisionCodes { get; set; }

        public string DepartmentCodes { get; set; }

        public string SectionCodes { get; set; }

        public string PositionCodes { get; set; }

        public string LevelCodes { get; set; }

        public virtual RequestTypeModel WF_RequestType { get; set; }
    }

    /// <summary>
    /// Location option. The code is an int here, while the criteria models keep location codes as
    /// bytes, so a value moved into LocationCodeLst must fit 0–255.
    /// </summary>
    public class LocationRequestTypeModel
    {
        public int LocationCode { get; set; }
        public string LocationName { get; set; }
        public bool IsSelected { get; set; }

    }

    /// <summary>
    /// The division, department, section and position options share this shape: a string code, a
    /// name and IsSelected, with codes of the same type as the matching criteria lists.
    /// </summary>
    public class DivisionRequestTypeModel
    {
        public string DivisionCode { get; set; }
        public string DivisionName { get; set; }
        public bool IsSelected { get; set; }

    }

    public class DepartmentRequestTypeModel
    {
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public bool IsSelected { get; set; }

    }

    public class SectionRequestTypeModel
    {
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
        public bool IsSelected { get; set; }

    }


    public class PositionRequestTypeModel
    {
        public string PositionCode { get; set; }
        public string PositionName { get; set; }
        public bool IsSelected { get; set; }

    }

    /// <summary>
    /// Level option; its byte code matches LevelCodeLst directly.
    /// </summary>
    public class LevelRequestTypeModel
    {
        public byte LevelCode { get; set; }
        public string LevelName { get; set; }
        public bool IsSelected { get; set; }

    }
}
