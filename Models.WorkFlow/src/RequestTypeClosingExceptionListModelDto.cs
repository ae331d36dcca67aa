/*
 * For one request type, lists the employees who hold a closing exception. Each entry carries a
 * minimum accepted date, a duration, an expiry date, and English and Arabic names.
 */
using System;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class RequestTypeClosingExceptionListModelDto
    {
        #region PublicPropertise
        public int RequestTypeId { get; set; }
        public List<EmployeeClosingExceptionModel> EmployeeClosingExceptions { get; set; }
        #endregion
    }

    public class EmployeeClosingExceptionModel
    {
        /// <summary>
        /// Sets the defaults: the minimum accepted date is one month before today at local
        /// midnight, and the duration is 1. AddMonths clamps to the month's end, so on the 31st
        /// after a 30-day month the date becomes the 30th. ExceptionExpireDate stays at
        /// DateTime.MinValue.
        /// </summary>
        public EmployeeClosingExceptionModel()
        {
            AcceptedDataMinimumDate = DateTime.Today.AddMonths(-1);
            Duration = 1;
        }

        public DateTime AcceptedDataMinimumDate { get; set; }
        public int Duration { get; set; }
        public DateTime ExceptionExpireDate { get; set; }
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
