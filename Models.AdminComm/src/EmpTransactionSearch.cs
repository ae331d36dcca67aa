using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.AdminComm
{
    /// <summary>
    /// Represents a class for EmpTransactionSearch.
    /// </summary>
    public class EmpTransactionSearch : QuickSearchModel
    {
        #region Properties

        /// <summary>
        /// Get or set SrchSubject.
        /// </summary>
        public string SrchSubject { get; set; }

        /// <summary>
        /// Get or set SrchTransactionDate.
        /// </summary>
        public DateTime? SrchTransactionDate { get; set; }

        /// <summary>
        /// Upper bound of the date range. It pairs with SrchTransactionDate, and each bound is
        /// optional.
        /// </summary>
        public DateTime? SrchToTransactionDate { get; set; }


        /// <summary>
        /// Get or set SrchPriorityDegreeCode.
        /// </summary>
        public int? SrchPriorityDegreeCode { get; set; }

        /// <summary>
        /// Get or set SrchEmpTransactionStatusCode.
        /// </summary>
        public int? SrchEmpTransactionStatusCode { get; set; }
        /// <summary>
        /// Get or set SrchLocationCode.
        /// </summary>
        public byte? SrchLocationCode { get; set; }
        /// <summary>
        /// Get or set SrchUserCode.
        /// </summary>
        public int? SrchUserCode { get; set; }
        /// <summary>
        /// Get or set SrchTransactionTypeCode.
        /// </summary>
        public int? SrchTransactionTypeCode { get; set; }
        /// <summary>
        /// Get or set SrchEmployee.
        /// </summary>
        public int? SrchEmployeeCode { get; set; }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public EmpTransactionSearch()
        {
        }

        #endregion Constructors
    }
}
