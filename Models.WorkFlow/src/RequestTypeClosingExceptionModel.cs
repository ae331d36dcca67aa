/*
 * Stored form of a request type closing exception: its code, request type, security user, minimum
 * accepted date, duration and expiry date. It also holds creation audit data and navigation
 * objects for the request type, the user and the employee.
 */
#region using

using System;
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.Personal.Resources;

#endregion

namespace Models.WorkFlow
{
    public class RequestTypeClosingExceptionModel
    {
        #region Public Properties

        public int? WfRequestTypeClosingExceptionCode { get; set; }
        public int RequestTypeId { get; set; }
        public int SecurityUserCode { get; set; }
        public DateTime AcceptedDataMinimumDate { get; set; }
        /// <summary>
        /// There are no defaults here, unlike in EmployeeClosingExceptionModel. Duration is 0 and
        /// the dates are DateTime.MinValue until they are set.
        /// </summary>
        public int Duration { get; set; }
        public DateTime ExceptionExpireDate { get; set; }
        public CreationModel Audit { get; set; }
        public RequestTypeModel RequestTypeCodeNavigation { get; set; }
        public SecurityUserModel SecurityUserCodeNavigation { get; set; }
        public EmployeeModel Employee { get; set; }
        #endregion
    }
}
