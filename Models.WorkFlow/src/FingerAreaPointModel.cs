/*
 * Holds one geographic point of a finger area, linked to that area by FingerAreaCode, with
 * range-checked latitude and longitude.
 */
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class FingerAreaPointModel
    {
        public int? FingerAreaPointCode { get; set; }
        public int? FingerAreaCode { get; set; }
        /// <summary>
        /// Range bounds are inclusive, so -90 and 90 pass and 90.5 fails; longitude below allows
        /// -180 to 180 in the same way.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LatitudeRequiredMsg")]
        [Range(-90, 90, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LatitudeFromMsg")]
        public double Latitude { get; set; }
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LongitudeRequiredMsg")]
        [Range(-180, 180, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "LongitudeFromTOMsg")]
        public double Longitude { get; set; }
    }
}
