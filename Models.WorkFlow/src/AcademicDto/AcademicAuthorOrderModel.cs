/*
 * Extends AcademicComonModel with one nullable integer, AuthorOrderCode, which may stay null.
 */
using System;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicAuthorOrderModel : AcademicComonModel
    {
        public Nullable<int> AuthorOrderCode { get; set; }
    }
}
