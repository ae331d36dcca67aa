using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.AdminComm
{
    /// <summary>
    /// Represents a class for TransactionSearch.
    /// </summary>
    public class TransactionSearch : QuickSearchModel
    {
        #region Properties

        /// <summary>
        /// Get or set SrchTransactionSerial.
        /// </summary>
        public long? SrchTransactionSerial { get; set; }

        /// <summary>
        /// Subject text to search for. Null means no subject filter.
        /// </summary>
        public string SrchSubject { get; set; }

        /// <summary>
        /// Get or set SrchTransactionDate.
        /// </summary>
        public DateTime? SrchTransactionDate { get; set; }

        /// <summary>
        /// Upper bound of the date range. It pairs with SrchTransactionDate.
        /// </summary>
        public DateTime? SrchToTransactionDate { get; set; }

        /// <summary>
        /// Get or set SrchCreationDate.
        /// </summary>
        public DateTime? SrchCreationDate { get; set; }

        /// <summary>
        /// Get or set SrchPriorityDegreeCode.
        /// </summary>
        public int? SrchPriorityDegreeCode { get; set; }

        /// <summary>
        /// Get or set SrchTransactionCategoryCode.
        /// </summary>
        public int? SrchTransactionCategoryCode { get; set; }

        /// <summary>
        /// Get or set SrchTransactionStatusCode.
        /// </summary>
        public int? SrchTransactionStatusCode { get; set; }

        /// <summary>
        /// Get or set LocationCode.
        /// </summary>
        public byte? LocationCode { get; set; }


        /// <summary>
        /// Get or set SrchAuthorityCode.
        /// </summary>
        public int? SrchAuthorityCode { get; set; }

        /// <summary>
        /// Filter on the export authority. Null means any export authority.
        /// </summary>
        public int? SrchExportAuthorityCode { get; set; }

        /// <summary>
        /// Nullable int used as a tri-state flag. Null means no filter, and a value selects
        /// external or internal.
        /// </summary>
        public int? SrchIsExternal { get; set; }

        /// <summary>
        /// Filter on the authority where a transaction is pending. Null means no filter.
        /// </summary>
        public int? SrchPendingOnAuthority { get; set; }

        /// <summary>
        /// Non-nullable mode value, so 0 is used when nothing is set.
        /// </summary>
        public int SrchACMode { get; set; }

        /// <summary>
        /// Tri-state filter on the received flag. Null means no filter.
        /// </summary>
        public int? SrchIsReceived { get; set; }

        /// <summary>
        /// Filter on the transaction year. Null means any year.
        /// </summary>
        public int? SrchYear { get; set; }

        /// <summary>
        /// User's location codes used to scope the search. Null and an empty list are both
        /// possible.
        /// </summary>
        public List<int> srchUserLocations { get; set; }

        /// <summary>
        /// Authority codes that belong to the current user, used to scope the search.
        /// </summary>
        public IEnumerable<int?> MyAuthoritiesIdz { get; set; }

        /// <summary>
        /// Plain code for lookups in code, kept apart from the text form in SrchTransactionCode.
        /// </summary>
        public int? TransactionCode { get; set; }

        /// <summary>
        /// Get or set SrchTransactionCode.
        /// </summary>
        public string SrchTransactionCode { get; set; }

        /// <summary>
        /// Notification codes. The int and string forms are separate and are not kept in sync.
        /// </summary>
        public int? notificationCode { get; set; }
        /// <summary>
        /// Hijri text bounds of the date range, kept apart from the Gregorian DateTime bounds.
        /// </summary>
        public string SrchTransactionDateHijri { get; set; }
        public string SrchToTransactionDateHijri { get; set; }
        /// <summary>
        /// Tri-state filter on exceeded duration. Null means no filter.
        /// </summary>
        public int? SrchIsExceededDuration { get; set; }
        /// <summary>
        /// User code used for security scoping.
        /// </summary>
        public int? SrchSecurityUserCode { get; set; }
        /// <summary>
        /// Authorities on which a transaction is pending.
        /// </summary>
        public List<int?> SrchOnAuthorityPending { get; set; }
        /// <summary>
        /// Get or set list of authority codes.
        /// </summary>
        public IEnumerable<int?> SrchAuthorityCodeList { get; set; }

        /// <summary>
        /// List of export authorities to match. It sits beside the single SrchExportAuthorityCode.
        /// </summary>
        public IEnumerable<int?> SrchExportAuthorityCodeList { get; set; }
        /// <summary>
        /// Filters with the Related suffix apply to the related-transaction search and mirror the
        /// main filters.
        /// </summary>
        public long? SrchTransactionSerialRelated { get; set; }
        public string SrchSubjectRelated { get; set; }
        public DateTime? SrchTransactionRelatedDate { get; set; }
        public DateTime? SrchToTransactionRelatedDate { get; set; }
        public int? SrchTransactionRelatedStatusCode { get; set; }
        public int? SrchIsExternalRelated { get; set; }

        /// <summary>
        /// Restricts the search to image transactions.
        /// </summary>
        public bool IsImageTransaction { get; set; }

        /// <summary>
        /// Notification code held as text.
        /// </summary>
        public string SrchNotificationCode { get; set; }

        #region Enquiry

        /// <summary>
        /// Restricts results to transactions that have something pending.
        /// </summary>
        public bool SrchIsHavePending { get; set; }

        /// <summary>
        /// Get or set SrchTransactionEnquiryStatusCode.
        /// </summary>
        public int? SrchTransactionEnquiryStatusCode { get; set; }

        /// <summary>
        /// Get or set IsAcAuthority.
        /// </summary>
        public bool IsAcAuthority { get; set; }


        /// <summary>
        /// Get or set if user authority can export transactions or not.
        /// </summary>
        public bool CanExportTransaction { get; set; }

        /// <summary>
        /// Get or set user role authority.
        /// </summary>
        public int UserAuthorityCode { get; set; }
        /// <summary>
        /// Get or set if transaction search dropdown required for related document tab or not.
        /// </summary>
        public bool IsForRelated { get; set; }
        #endregion Enquiry
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public TransactionSearch()
        {

        }

        #endregion Constructors
    }
}
