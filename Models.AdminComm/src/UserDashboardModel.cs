/*
 * Holds dashboard data: a list of active transactions, a notification count, and search criteria
 * that extend QuickSearchModel.
 */
using System;
using System.Collections.Generic;
using Models.Base;

namespace Models.AdminComm
{
    /// <summary>
    /// Active transactions entry
    /// </summary>
    public class ActiveTransactionsModel
    {
        public List<TransactionModel> ActiveTransactions { get; set; }
    }

    public class EnquiryNotificationModel
    {
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Adds location, authority, user and date range filters, each nullable so it can be left
    /// unset.
    /// </summary>
    public class UserAuthoritySearch : QuickSearchModel
    {
        public byte? SrcLocationCode { get; set; }

        public int? SrcAuthorityCode { get; set; }

        public int? SrcUserCode { get; set; }

        public DateTime? SrcFromDate { get; set; }

        public DateTime? SrcToDate { get; set; }
    }
}
