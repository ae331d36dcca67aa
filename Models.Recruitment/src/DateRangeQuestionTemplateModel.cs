/*
 * Models a date-range question template kept in its own answer table and linked to the question
 * template table by QuestionTemplateCode.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_DateRangeAnswer", Schema = "dbo")]
    [PrimaryKey("DateRangeAnswerCode")]
    [MasterTable("Rec_QuestionTemplate", "dbo")]
    [MasterTableForeignKey("QuestionTemplateCode")]
    public class DateRangeQuestionTemplateModel : QuestionTemplateModel
    {
        public int DateRangeAnswerCode { get; set; }

        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// No attribute validates ToDate, so nothing here requires it or orders it after FromDate.
        /// </summary>
        public DateTime ToDate { get; set; }
    }
}
