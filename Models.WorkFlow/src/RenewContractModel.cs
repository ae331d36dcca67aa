/*
 * Holds a serial number with the English and Arabic names of a renew-contract entry, without
 * validation attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class RenewContractModel
    {
        public int Serial { get; set; }
        public string RenewContractName { get; set; }
        public string RenewContractName_Arabic { get; set; }
    }
}
