/*
 * Extends AcademicComonModel with one nullable integer, ActivityTypeCode, which may stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicActivityTypeModel: AcademicComonModel
    {
        public Nullable<int> ActivityTypeCode { get; set; }
    }
}
