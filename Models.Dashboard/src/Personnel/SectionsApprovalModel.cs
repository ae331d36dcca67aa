/*
 * Holds one section's approval state for a year and period, with nullable close, overtime and
 * temporary flags.
 */
using System;

namespace Models.Dashboard.Personnel
{
    public class SectionsApprovalModel
    {
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
        public Nullable<int> PYear { get; set; }
        public Nullable<byte> Period { get; set; }
        /// <summary>
        /// Each flag can be true, false or null, so readers must decide how to treat null.
        /// </summary>
        public Nullable<bool> Close { get; set; }
        public Nullable<bool> Overtime { get; set; }
        public Nullable<bool> Temporary { get; set; }
    }
}
