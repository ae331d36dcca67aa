/*
 * Extends AcademicComonModel with one nullable integer, SchoolTitleTypeCode, which may stay null.
 */
using System;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicSchoolTitleTypeModel: AcademicComonModel
    {
        public Nullable<int> SchoolTitleTypeCode { get; set; }
    }
}
