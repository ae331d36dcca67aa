/*
 * Defines one answer option for a question template, with text in two languages and an IsTrue
 * flag. The attributes name MultiChoiceAnswerCode as the key and QuestionTemplateCode as the link
 * to the owning template.
 */
using Models.Base;
using Models.Common.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
	[PrimaryKey("MultiChoiceAnswerCode")]
	[MasterTableForeignKey("QuestionTemplateCode")]

	public class MultiChoiceAnswerModel : IAuditModel
	{
		public int? MultiChoiceAnswerCode { get; set; }

		public int QuestionTemplateCode { get; set; }

		/// <summary>
		/// Must be non-blank and at most 250 characters; the Arabic text below follows the same
		/// limits.
		/// </summary>
		[Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionRequired")]
		[MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]
		public string AnswerDescription { get; set; }

		/// <summary>
		/// Uses its own required message but the same exceeded-length message as AnswerDescription.
		/// </summary>
		[Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionArabicRequired")]
		[MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]
		public string AnswerDescription_Arabic { get; set; }

		/// <summary>
		/// Defaults to false, so an answer counts as correct only when this is set explicitly.
		/// </summary>
		public bool IsTrue { get; set; }


	}
}
