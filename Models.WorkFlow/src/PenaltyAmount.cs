/*
 * Pairs a message with an optional amount and a nullable status flag.
 */
namespace Models.WorkFlow
{
    public class PenaltyAmount
    {
        public string Message { get; set; }
        public double? AmountValue { get; set; }
        public bool? status { get; set; }
    }

}
