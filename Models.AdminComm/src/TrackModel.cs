/*
 * Maps a track to table AC_Track: Arabic and English names, a transaction type and the ordered
 * detail steps held in AC_TrackDetail. The name fields are required and capped at 100 characters,
 * with messages from TrackRes. The detail list starts empty, and each TrackDetailModel links back
 * through TrackCode.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("TrackCode")]
    [Table("AC_Track", Schema = "dbo")]
    public class TrackModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new track has no code before saving.
        /// </summary>
        public int? TrackCode { get; set; }

        [Display(ResourceType = typeof(Resources.TrackRes), Name = "TrackNameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TrackNameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TrackNameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(Resources.TrackRes), Name = "TrackNameEnLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TrackNameEnRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TrackNameEnExceededMaxLength")]
        public string Name { get; set; }

        /// <summary>
        /// As a non-nullable int, Required always passes; Range rejects the default 0 and negative
        /// values with the same message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.TrackRes), Name = "TransactionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TransactionTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.TrackRes), ErrorMessageResourceName = "TransactionTypeRequired")]
        public int TransactionTypeCode { get; set; }

        public string TransactionTypeName { get; set; }

        /// <summary>
        /// Display flag that defaults to false; it has no validation.
        /// </summary>
        public bool IsUsedInEmployeeTrack { get; set; }

        public List<TrackDetailModel> AC_TrackDetail { get; set; }

        /// <summary>
        /// Starts AC_TrackDetail as an empty list so callers can add steps without a null check.
        /// </summary>
        public TrackModel()
        {
            AC_TrackDetail = new List<TrackDetailModel>();
        }
    }
}
