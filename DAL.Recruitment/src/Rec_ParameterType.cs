/*
 * Lookup row for a parameter type, keyed by a byte so at most 256 codes fit. It has names, an
 * active flag and the evaluation parameters that use it.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_ParameterType
    {
        public Rec_ParameterType()
        {
            this.Rec_EvaluationParameter = new HashSet<Rec_EvaluationParameter>();
        }
    
        public byte ParameterTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsActive { get; set; }
        
        public virtual ICollection<Rec_EvaluationParameter> Rec_EvaluationParameter { get; set; }
    }
}
