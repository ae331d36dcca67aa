/*
 * Holds an endorsement text in English and Arabic with audit stamps;
 * DisplayArabicAndEnglishEndorsement is a plain bool, so it starts false on a new object.
 */
using System;

namespace DAL.Recruitment
{
    public class Rec_Endorsement
    {
        public int EndorsementCode { get; set; }
        public string Endorsement { get; set; }
        public string Arabic_Endorsement { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public bool DisplayArabicAndEnglishEndorsement { get; set; }
    }
}
