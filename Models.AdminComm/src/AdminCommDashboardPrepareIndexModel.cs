/*
 * Gathers what a dashboard index view needs: four transaction and decision counts, plus the
 * current user's authorities and locations.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class AdminCommDashboardPrepareIndexModel
    {
        #region statistics
        public int OutgoingTransactionCount { get; set; }
        public int IncomingTransactionCount { get; set; }
        public int EmpTransactionsCount { get; set; }
        public int DecisionsCount { get; set; }
        #endregion

        public List<AuthorityModel> UserAuthorities { get; set; }
        public List<LocationModel> UserLocations { get; set; }
    }
}
