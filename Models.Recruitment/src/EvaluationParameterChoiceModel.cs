/*
 * One choice of an evaluation parameter, linked to its parameter by EvaluationParameterCode and
 * carrying a description and an IsTrue flag. The class has no table attributes and no logic; it
 * only moves these four values between layers.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class EvaluationParameterChoiceModel
    {

        #region Start Block Model definition

        /// <summary>
        /// EvaluationParameterChoiceCode
        /// </summary>
        public int EvaluationParameterChoiceCode { get; set; }

        /// <summary>
        /// EvaluationParameterCode
        /// </summary>
        public int EvaluationParameterCode { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// IsTrue
        /// </summary>
        public bool IsTrue { get; set; }

        #endregion End Block Model definition

    }
}
