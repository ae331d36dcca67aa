/*
 * Lookup row that names a question type in English and Arabic. Its template set starts empty, so
 * templates can be added at once.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_QuestionType
    {
        public Rec_QuestionType()
        {
            this.Rec_QuestionTemplate = new HashSet<Rec_QuestionTemplate>();
        }
        public int QuestionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual ICollection<Rec_QuestionTemplate> Rec_QuestionTemplate { get; set; }
    }
}
