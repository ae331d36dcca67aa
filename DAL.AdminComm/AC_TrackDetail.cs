namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TrackDetail
    {
        public int TrackDetailCode { get; set; }
        public int TrackCode { get; set; }
        public int UserTypeCode { get; set; }
        public int StepNumber { get; set; }

        public virtual AC_Track AC_Track { get; set; }
        public virtual UserType UserType { get; set; }
    }
}
