/*
 * One point of a finger area region: a latitude/longitude pair tied to its region code. Range
 * attributes limit both coordinates to valid geographic bounds.
 */
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class FingerAreaRegionPointModel : IAuditModel
    {
        #region Public Properties

        public int? FingerAreaRegionPointCode { get; set; }
        public int FingerAreaRegionCode { get; set; }
        /// <summary>
        /// The bounds are inclusive: 90 passes, while 90.5 fails with the LatitudeFromMsg message.
        /// </summary>
        [Range(minimum: -90, maximum: 90, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LatitudeFromMsg")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LatitudeRequiredMsg")]
        public double Latitude { get; set; }
        /// <summary>
        /// The bounds are inclusive: -180 passes, while 181 fails with the LongitudeFromTOMsg
        /// message.
        /// </summary>
        [Range(minimum: -180, maximum: 180, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LongitudeFromTOMsg")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LongitudeRequiredMsg")]
        public double Longitude { get; set; }

        #endregion
    }
}
