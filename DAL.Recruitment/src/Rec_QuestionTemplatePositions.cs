/*
 * Links a question template to a position. PositionCode is a string key, while
 * QuestionTemplateCode is an int.
 */
namespace DAL.Recruitment
{
    public partial class Rec_QuestionTemplatePositions
    {
        public int QuestionTemplatePositionCode { get; set; }
        public string PositionCode { get; set; }
        public int QuestionTemplateCode { get; set; }

        public virtual Position Position { get; set; }
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
