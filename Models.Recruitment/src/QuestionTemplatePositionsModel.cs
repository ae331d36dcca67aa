/*
 * Links a question template to a position code under its own code.
 */
using System;

namespace Models.Recruitment
{
    public class QuestionTemplatePositionsModel
    {


        public int QuestionTemplatePositionCode { get; set; }
        public String PositionCode { get; set; }

        public int QuestionTemplateCode { get; set; }
    }
}
