/*
 * Maps AC_TransactionRelated, where each row links a transaction to a related transaction. It also
 * records the creator and the creation date, both as a nullable DateTime and as a Hijri string.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionRelated", Schema = "dbo")]
    [PrimaryKey("TransactionRelatedID")]
    public class TransactionRelatedModel
    {
        public int? TransactionRelatedID { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionRelatedCode { get; set; }
        public int CreatedBy { get; set; }
        public string CreationDateHijri { get; set; }
        public DateTime? CreationDate { get; set; }
    }
}
