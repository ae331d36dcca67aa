/*
 * Holds four counts for incoming-transaction statistics: incoming, pending, closed and pending
 * outgoing transactions.
 */
namespace Models.AdminComm
{
    public class IncomingTransPrepareStatisticsModel
    {
        public int IncomingTransCount { get; set; }
        public int PendingTransCount { get; set; }
        public int ClosedTransCount { get; set; }
        public int PendingOutGoingTransCount { get; set; }
    }
}
