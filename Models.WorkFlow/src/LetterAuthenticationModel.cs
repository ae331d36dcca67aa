/*
 * Holds a letter authentication entry with its names and its create and modify audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class LetterAuthenticationModel
    {
        public Nullable<int> LetterAuthenticationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public Nullable<int> Audit_CreatedBy { get; set; }
        /// <summary>
        /// Non-nullable, unlike the modification date, so it reads as DateTime.MinValue if never
        /// set.
        /// </summary>
        public DateTime Audit_CreationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public Nullable<DateTime> Audit_ModificationDate { get; set; }

    }
}
