/*
 * Defines a task and its attached files. TaskModel requires a category, a date, a subject of up to
 * 500 characters and notes, and carries audit fields and a file list. TaskFileModel holds one
 * file's name and Base64 text and points back to its task. The two types can therefore refer to
 * each other through Task and TaskFiles.
 */
using Models.Base;
using Models.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
	public class TaskModel: IAuditModel
	{
		public int? TaskCode { get; set; }
		[Display(ResourceType = typeof(Resources.TaskRes), Name = "CategoryTaskLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.TaskRes),
			ErrorMessageResourceName = "CategoryTaskRequired")]
		public int CategoryTaskCode { get; set; }

		/// <summary>
		/// DateTime is a value type, so Date always has a value, and an unset one is
		/// DateTime.MinValue.
		/// </summary>
		[Display(ResourceType = typeof(Resources.TaskRes), Name = "DateLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.TaskRes),
			ErrorMessageResourceName = "DateRequired")]
		public DateTime Date { get; set; }
		/// <summary>
		/// Subject text is stored in Supject. Required rejects blank text, and MaxLength rejects
		/// 501 characters or more.
		/// </summary>
		[Display(ResourceType = typeof(Resources.TaskRes), Name = "SubjectLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.TaskRes),
			ErrorMessageResourceName = "SubjectRequired")]
		[MaxLength(500,
			ErrorMessageResourceType = typeof(Resources.TaskRes),
			ErrorMessageResourceName = "SubjectExceededMaxLength")]
		public string Supject { get; set; }
		/// <summary>
		/// Notes are required but have no length limit.
		/// </summary>
		[Display(ResourceType = typeof(Resources.TaskRes), Name = "NotesLabel")]
		[Required(
			ErrorMessageResourceType = typeof(Resources.TaskRes),
			ErrorMessageResourceName = "NotesRequired")]
		public string Nots { get; set; }
		public Nullable<int> EmployeeCode { get; set; }
		public int CreatedBy { get; set; }
		public DateTime CreationDate { get; set; }

		public int? ModifiedBy { get; set; }

		public DateTime? ModificationDate { get; set; }
		public bool CanNotEditAndDelete { get; set; }
		/// <summary>
		/// TaskFiles is not initialized here, so it is null until assigned.
		/// </summary>
		public List<TaskFileModel> TaskFiles { get; set; }
		public string CategoryTaskName { get; set; }


	}

	public class TaskFileModel
	{
		public Nullable<int> TaskFileCode { get; set; }
		public int TaskCode { get; set; }
		public string FileName { get; set; }
		/// <summary>
		/// File content is kept as a Base64 string, which takes about four characters for every
		/// three bytes.
		/// </summary>
		public string FileBase64 { get; set; }
		public TaskModel Task { get; set; }

	}
}
