/*
 * Records one logged check point for an employee: a direction code, the check time, the device MAC
 * address, coordinates, the optional finger area it was matched to, and whether it fell inside
 * that area's polygon. It also carries a manual flag, a total and creation/modification audit
 * fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.Base.Resources;

namespace Models.WorkFlow
{
    public class FingerAreaCheckPointLogModel
    {
        #region Public Properties

        public int? FingerAreaCheckPointLogCode { get; set; }
        public int EmployeeCode { get; set; }
        public int DirectionType { get; set; }
        public DateTime CheckDateTime { get; set; }
        public string DeviceMacAddress { get; set; }
        public int? FingerAreaCode { get; set; }
        /// <summary>
        /// Latitude and Longitude are non-nullable, so an unset pair reads as 0, 0 rather than as
        /// missing.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public FingerAreaModel FingerArea { get; set; }
        /// <summary>
        /// A plain bool, so it reads false until something sets it.
        /// </summary>
        public bool IsCheckPointInPolygon { get; set; }
        public string CheckPointURL { get; set; }
        public double? TotalCount { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public bool IsManual { get; set; }

        #endregion
    }
}
