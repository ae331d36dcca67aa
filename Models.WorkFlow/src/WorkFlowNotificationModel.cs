/*
 * Groups counts for each request type in a list and totals them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Models.WorkFlow
{
    public class WorkFlowNotificationModel
    {
        /// <summary>
        /// Starts the list empty, so TotalCount is 0 before any item is added.
        /// </summary>
        public WorkFlowNotificationModel()
        {
            WorkFlowRequestTypesList = new List<WorkFlowRequestTypeNotificationModel>();
        }
        public List<WorkFlowRequestTypeNotificationModel> WorkFlowRequestTypesList { get; set; }

        /// <summary>
        /// Sums RequestTypeCount over the list, so counts of 3 and 4 give 7. An empty or null list
        /// gives 0, and the top-level RequestTypeCount is not included. A total beyond
        /// Int32.MaxValue throws OverflowException.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return WorkFlowRequestTypesList?.Sum(p => p.RequestTypeCount) ?? 0;
            }
        }
        public int RequestTypeId { get; set; }
        public int RequestTypeCount { get; set; }
    }
    public class WorkFlowRequestTypeNotificationModel
    {
        public int RequestTypeId { get; set; }
        public string RequestTypeName { get; set; }
        public string RequestTypeNameAr { get; set; }
        public int RequestTypeCount { get; set; }
        public string NotifSignCountAction { get; set; }
        public string NotifSignCountController { get; set; }
        public string NotifSignCountArea { get; set; }
    }
}
