/*
 * Defines a skill type with required English and Arabic names of up to 150 characters, a required
 * color, audit fields and a list of employee skills. Only the name and color fields carry
 * validation. The others are plain data set by callers.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Models.Common
{
	public class SkillTypeModel: IAuditModel
	{
		public Nullable <int> SkillTypeCode { get; set; }

		/// <summary>
		/// Required rejects empty or whitespace-only names, and MaxLength rejects 151 characters or
		/// more. Arabic_Name follows the same rules.
		/// </summary>
		[Display(ResourceType = typeof(Resources.SkillTypeRes), Name = "NameLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.SkillTypeRes),
			ErrorMessageResourceName = "NameRequired")]
		[MaxLength(150,
			ErrorMessageResourceType = typeof(Resources.SkillTypeRes),
			ErrorMessageResourceName = "NameExceededMaxLength")]
		public string Name { get; set; }

		[Display(ResourceType = typeof(Resources.SkillTypeRes), Name = "Arabic_NameLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.SkillTypeRes),
			ErrorMessageResourceName = "Arabic_NameRequired")]
		[MaxLength(150,
			ErrorMessageResourceType = typeof(Resources.SkillTypeRes),
			ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
		public string Arabic_Name { get; set; }

		/// <summary>
		/// Color is only required to be non-empty. Its text format is not checked.
		/// </summary>
		[Display(ResourceType = typeof(Resources.SkillTypeRes), Name = "ColorLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.SkillTypeRes),
			ErrorMessageResourceName = "ColorRequired")]
		public string Color { get; set; }

		/// <summary>
		/// CreatedBy and CreationDate default to 0 and DateTime.MinValue when unset. The
		/// modification fields stay null until set.
		/// </summary>
		public int CreatedBy { get; set; }

		public DateTime CreationDate { get; set; }

		public int? ModifiedBy { get; set; }

		public DateTime? ModificationDate { get; set; }

		/// <summary>
		/// No constructor creates this list, so it is null until a caller assigns it.
		/// </summary>
		public List<EmployeeSkillModel> EmployeesSkills { get; set; }
		public string SkillTypeName { get; set; }

	}
}
