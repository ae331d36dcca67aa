/*
 * Pairs a list of track details with one employee transaction; both start null.
 */
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class UpdateTransactionCustomDataModel
    {
        public List<TrackDetailModel> TrackDetailList { get; set; }
        public EmpTransactionModel EmpTransactionDetail { get; set; }
    }
}
