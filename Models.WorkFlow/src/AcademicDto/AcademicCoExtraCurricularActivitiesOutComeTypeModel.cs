/*
 * Links one co-extracurricular activity to one outcome type, plus evidence and file-name strings;
 * each code pairs with a navigation property, and setting one does not update the other.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCoExtraCurricularActivitiesOutComeTypeModel 
    {

        public Nullable<int> CoExtraCurricularActivityCode { get; set; }

        public int OutComeTypeCode { get; set; }

        public string OutComeEvidence { get; set; }

        public string LastFileName { get; set; }

        public virtual AcademicCoExtraCurricularActivityModel CoExtraCurricularActivityCodeNavigation { get; set; }

        public virtual AcademicOutcomeTypeModel OutcomeTypeCodeNavigation { get; set; }
       
    }
}
