/*
 * Entities for per-track day ranges. A TrackMaxDaysModel row in dbo.WF_TrackMaxDays gives a track
 * a MinDaysCount to MaxDaysCount range. Its TrackMaxDaysDetailModel rows in
 * dbo.WF_TrackMaxDaysDetail list numbered steps, each with a user type, an optional user and a
 * skippable flag. Validate rejects a range whose maximum is below its minimum.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [PrimaryKey(nameof(TrackMaxDaysDetailId))]
    [MasterTable(nameof(WF_TrackMaxDays), "dbo")]
    [MasterTableForeignKey(nameof(TrackMaxDaysId))]
    [Table("WF_TrackMaxDaysDetail", Schema = "dbo")]

    public class TrackMaxDaysDetailModel : IAuditModel
    {
        public int? TrackMaxDaysDetailId { get; set; }
        public int TrackMaxDaysId { get; set; }

        public int UserTypeId { get; set; }
        public int? UserId { get; set; }
        public int StepNumber { get; set; }
        public bool Skippable { get; set; }

        #region Extra attributes
        /// <summary>
        /// UserTypeName and UniqueId travel with the row, kept apart from its key and step columns.
        /// </summary>
        public string UserTypeName { get; set; }
        public string UniqueId { get; set; }
        #endregion
        public virtual TrackMaxDaysModel WF_TrackMaxDays { get; set; }
    }

    [PrimaryKey(nameof(TrackMaxDaysId))]
    [Table("WF_TrackMaxDays", Schema = "dbo")]
    public class TrackMaxDaysModel : IAuditModel, IValidatableObject
    {
        public int? TrackMaxDaysId { get; set; }

        public int TrackId { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "MinDaysCountLabel")]
        [Required(ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "MinDaysCountRequired")]
        public int MinDaysCount { get; set; }

        /// <summary>
        /// This value is nullable, so Required does fail when the maximum is left empty; Validate
        /// compares it only when it has a value.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "MaxDaysCountLabel")]
        [Required(ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "MaxDaysCountRequired")]
        public int? MaxDaysCount { get; set; }
        public int CreatedBy { get; set; }
        public bool LastRow { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public List<TrackMaxDaysDetailModel> WF_TrackMaxDaysDetail { get; set; }
        public TrackModel WF_Track { get; set; }

        #region Constructors

        /// <summary>
        /// Pre-creates the detail list and an empty TrackModel so callers can add steps or read
        /// WF_Track without null checks.
        /// </summary>
        public TrackMaxDaysModel()
        {
            WF_TrackMaxDaysDetail = new List<TrackMaxDaysDetailModel>();
            WF_Track = new TrackModel();
        }

        #endregion
        #region Validations

        /// <summary>
        /// DataAnnotations runs this method only after the property attributes pass. The lifted int
        /// comparison is false when MaxDaysCount is null, so no error is raised then. Min 10 with
        /// Max 5 yields one error on MaxDaysCount, while Min 5 with Max 5 passes.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {

            if (this.MinDaysCount > this.MaxDaysCount && this.MaxDaysCount.HasValue)
            {
                yield return new ValidationResult(TrackRes.MaxDaysCountShouldBeMoreThanOrEqualMinDaysCount, new[] { nameof(this.MaxDaysCount) });
            }
        }
        #endregion
    }
}
