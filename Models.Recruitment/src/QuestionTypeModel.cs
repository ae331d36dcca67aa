/*
 * Plain lookup shape pairing a question type code with English and Arabic names, with no table
 * mapping or validation.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class QuestionTypeModel
    {
        public int QuestionTypeCode { get; set; }
        
        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
