/*
 * Bundles the data for a send-enquiry form on an incoming transaction: flags, a penalty department
 * name, the enquiry, and lists of pending authorities and departments.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class IncomingPrepareSendTransEnquiryModel
    {
        public bool TransHaveOpenEnquiry { get; set; }
        public bool IsAcAuthority { get; set; }
        public string PenaltyDepartmentName { get; set; }
        public TransactionEnquiryModel TransactionEnquiryDto { get; set; }
        public List<AuthorityModel> PendingAuthorities { get; set; }
        public List<DepartmentModel> DepartmentList { get; set; }

        /// <summary>
        /// Both lists start empty, so a view can enumerate them even when nothing was loaded;
        /// TransactionEnquiryDto stays null until it is assigned.
        /// </summary>
        public IncomingPrepareSendTransEnquiryModel()
        {
            PendingAuthorities = new List<AuthorityModel>();
            DepartmentList = new List<DepartmentModel>();
        }
    }
}
