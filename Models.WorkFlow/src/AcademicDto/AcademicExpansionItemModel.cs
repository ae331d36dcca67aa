/*
 * Extends AcademicComonModel with one nullable integer, ExpansionItemCode, which may stay null.
 */
using System;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicExpansionItemModel: AcademicComonModel
    {
        public Nullable<int> ExpansionItemCode { get; set; }
    }
}
