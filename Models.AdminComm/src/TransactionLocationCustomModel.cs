/*
 * Pairs a transaction code with a byte location code.
 */
namespace Models.AdminComm
{
    public class TransactionLocationCustomModel
    {
        public int TransactionCode { get; set; }
        public byte LocationCode { get; set; }
    }
}
