/*
 * Plain holder for audit fields: who created a record and when, and optionally who last modified
 * it and when.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.InteropServices.ComTypes;

namespace Models.Recruitment
{
    public class Audit
    {
        #region Start Block Model definition
        public int Audit_CreatedBy { get; set; }

        /// <summary>
        /// date in Gregorian Calendar
        /// </summary>
        public DateTime Audit_CreationDate { get; set; }

        /// <summary>
        /// date in Gregorian Calendar
        /// </summary>
        public DateTime? Audit_ModificationDate { get; set; }
        /// <summary>
        /// Nullable like Audit_ModificationDate, so an unmodified record can leave both unset.
        /// </summary>
        public int? Audit_ModifiedBy { get; set; }
        #endregion End Block Model definition
    }
}
