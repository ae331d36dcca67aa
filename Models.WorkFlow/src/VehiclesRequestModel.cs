/*
 * Holds one vehicle request in dbo.WF_VehiclesRequest, keyed by and linked to
 * dbo.WF_MasterRequests through MasterRequestCode. It records a from and to time, an optional
 * full-day flag, a direction and vehicle type with names and navigations, and an optional cost.
 * The two Formatted properties turn the stored TimeSpans into display text on every read.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_VehiclesRequest", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestCode))]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class VehiclesRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }

        /// <summary>
        /// Required cannot fail on a TimeSpan, so an unset time is TimeSpan.Zero and validates.
        /// </summary>
        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.RequestFromTimeLabel))]
        [Required(ErrorMessageResourceType = typeof(VehicleRequestRes), ErrorMessageResourceName = nameof(VehicleRequestRes.RequestFromTimeRequired))]
        public TimeSpan RequestFromTime { get; set; }
        /// <summary>
        /// The verbatim string keeps the backslash, so hh\:mm prints the Hours component and
        /// minutes with a literal colon. For example, 9h 5m 30s gives 09:05, and 26 hours gives
        /// 02:00 because days are not shown.
        /// </summary>
        public string RequestFromTimeFormatted => $@"{RequestFromTime:hh\:mm}";

        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.RequestToTimeLabel))]
        [Required(ErrorMessageResourceType = typeof(VehicleRequestRes), ErrorMessageResourceName = nameof(VehicleRequestRes.RequestToTimeRequired))]
        public TimeSpan RequestToTime { get; set; }
        /// <summary>
        /// Uses the same format. Nothing here checks that RequestToTime comes after
        /// RequestFromTime.
        /// </summary>
        public string RequestToTimeFormatted => $@"{RequestToTime:hh\:mm}";

        /// <summary>
        /// Nullable, so the full-day state can be unset as well as true or false.
        /// </summary>
        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.FullDayLabel))]
        public bool? IsFullDay { get; set; }

        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.DirectionLabel))]
        [Required(ErrorMessageResourceType = typeof(VehicleRequestRes), ErrorMessageResourceName = nameof(VehicleRequestRes.DirectionRequired))]
        public int DirectionCode { get; set; }
        /// <summary>
        /// DirectionName and VehicleTypeName are set independently of their navigation objects, and
        /// nothing here copies one into the other.
        /// </summary>
        public string DirectionName { get; set; }
        public virtual DirectionModel DirectionCodeNavigation { get; set; }

        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.VehicleTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(VehicleRequestRes), ErrorMessageResourceName = nameof(VehicleRequestRes.VehicleTypeRequired))]
        public int VehicleTypeCode { get; set; }
        public string VehicleTypeName { get; set; }

        [Display(ResourceType = typeof(VehicleRequestRes), Name = nameof(VehicleRequestRes.VehicleCostLabel))]
        public double? VehicleCost { get; set; }
        public virtual VehicleTypeModel VehicleTypeCodeNavigation { get; set; }
    }
}
