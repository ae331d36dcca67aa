/*
 * Extends AcademicComonModel with one nullable integer, ProgramTitleTypeCode, which may stay null.
 */
using System;


namespace Models.WorkFlow.AcademicDto
{
    public class AcademicProgramTitleTypeModel: AcademicComonModel
    {
        public Nullable<int> ProgramTitleTypeCode { get; set; }
    }
}
