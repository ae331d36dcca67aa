/*
 * Describes a mission place mapped to dbo.WF_MissionPlace. It holds English and Arabic names,
 * optional request type, vacation, time permission and band codes, audit stamps, and its per-level
 * entries in MissionPlaceLevels. MissionPlaceLookUpDto carries the salary band and level lists
 * used as choices when editing a place.
 */
using Models.Base;
using Models.Base.Resources;
using Models.BasicData;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MissionPlace", Schema = "dbo")]
    [PrimaryKey(nameof(MissionPlaceCode))]

    public class MissionPlaceModel:IAuditModel
    {
        /// <summary>
        /// The key is nullable, so a place that has not been saved yet can carry null here.
        /// </summary>
        public int? MissionPlaceCode { get; set; }
        /// <summary>
        /// Labels and messages come from LoanTypeRes. Required rejects null, empty and
        /// whitespace-only names. MaxLength allows up to 150 characters, so a 151-character name
        /// fails.
        /// </summary>
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.NameExceededMaxLength))]
        public string Name { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }
        public int? RequestTypeCode { get; set; }
        public byte? VacationCode { get; set; }
        public byte? TimePermissionCode { get; set; }
        public bool CommentMandatory { get; set; }
        public int? BandCode { get; set; }
        /// <summary>
        /// CreatedBy and CreationDate are non-nullable, while every Modified field is nullable, so
        /// a row that was never edited leaves the modification fields null.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Starts as an empty list, so reading it on a new object gives zero levels rather than
        /// null.
        /// </summary>
        public List<MissionPlaceLevelModel> MissionPlaceLevels { get; set; } = new List<MissionPlaceLevelModel>();
    }


    public class MissionPlaceLookUpDto
    {
        /// <summary>
        /// Neither list is initialized, so both stay null until assigned.
        /// </summary>
        public List<LookupModel> SalaryBand { get; set; }
        public List<LevelModel> levels { get; set; }
    }

}
