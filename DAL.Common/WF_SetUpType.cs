namespace DAL.Common
{
    using System;

    public partial class WF_SetUpType
    {
        public int SetUpTypeID { get; set; }
        public string TypeEn { get; set; }
        public string TypeAr { get; set; }
    }
}
