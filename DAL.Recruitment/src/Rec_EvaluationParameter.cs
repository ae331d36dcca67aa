/*
 * Represents an evaluation parameter with names, an active flag, audit stamps, a parameter type
 * and an optional maximum degree, and links it to the interview stages that use it and to its
 * answer choices. The constructor starts both collections empty; the Rec_ParameterType reference
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_EvaluationParameter
    {
        public Rec_EvaluationParameter()
        {
            this.Rec_EvaluationInterviewStage = new HashSet<Rec_EvaluationInterviewStage>();
            this.Rec_EvaluationParameterChoice = new HashSet<Rec_EvaluationParameterChoice>();
        }

        public int EvaluationParameterCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public byte ParameterTypeCode { get; set; }
        /// <summary>
        /// MaxValueDegree is nullable, so it may be left null, which is distinct from a maximum of
        /// 0.
        /// </summary>
        public Nullable<int> MaxValueDegree { get; set; }
        public virtual ICollection<Rec_EvaluationInterviewStage> Rec_EvaluationInterviewStage { get; set; }
        public virtual Rec_ParameterType Rec_ParameterType { get; set; }
        public virtual ICollection<Rec_EvaluationParameterChoice> Rec_EvaluationParameterChoice { get; set; }
    }
}
