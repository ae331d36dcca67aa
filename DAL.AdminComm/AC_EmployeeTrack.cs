/*
 * Entity linking one employee to a transaction type and, optionally, a track. TrackCode is
 * nullable so the link can stay without a track.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_EmployeeTrack
    {
        public int EmployeeTrackCode { get; set; }
        public int EmployeeCode { get; set; }
        public int TransactionTypeCode { get; set; }
        public int? TrackCode { get; set; }

        public virtual AC_Track AC_Track { get; set; }
        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
