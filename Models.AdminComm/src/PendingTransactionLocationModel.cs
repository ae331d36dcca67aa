/*
 * Holds one row of a per-location count of pending transactions, with English and Arabic location
 * names.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class PendingTransactionLocationModel
    {
        public byte LocationCode { get; set; }
        public string LocationName { get; set; }

        public string LocationNameAr { get; set; }

        public int PendingTransactionCount { get; set; }
    }
}
