/*
 * Holds the criteria for transaction images; the location list allows null entries as well as byte
 * codes.
 */
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeatureTransImageSearchModel
    {
        public int TransactionCode { get; set; }
        public int? AuthorityCode { get; set; }
        public List<byte?> ListLocationCode { get; set; }
    }
}
