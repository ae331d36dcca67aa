/*
 * Stores endorsement text in English and Arabic and maps it to table Rec_Endorsement, with
 * EndorsementCode as the key. It keeps its own creation and modification fields and a flag for
 * showing both languages together.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_Endorsement", Schema = "dbo")]
    [PrimaryKey("EndorsementCode")]
    public class EndorsementModel : Models.Base.IAuditModel
    {
        public int? EndorsementCode { get; set; }
        public string Endorsement { get; set; }
        public string Arabic_Endorsement { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public bool DisplayArabicAndEnglishEndorsement { get; set; }

    }
}
