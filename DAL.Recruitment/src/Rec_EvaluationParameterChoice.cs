/*
 * Holds one described choice for an evaluation parameter, with IsTrue marking it; IsTrue starts
 * false on a new object.
 */
namespace DAL.Recruitment
{
    public class Rec_EvaluationParameterChoice
    {
        public int EvaluationParameterChoiceCode { get; set; }
        public int EvaluationParameterCode { get; set; }
        public string Description { get; set; }
        public bool IsTrue { get; set; }
        public virtual Rec_EvaluationParameter Rec_EvaluationParameter { get; set; }
    }
}
