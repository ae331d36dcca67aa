using System.Data;

namespace NotificationServiceWeb.Reports
{
    /// <summary>
    /// The service's report data set, with the EmployeesAndExtend table that
    /// EmployeesAndExtendTableAdapter fills (its columns come from the view when filled).
    /// </summary>
    public partial class reportsDataSet : DataSet
    {
        public partial class EmployeesAndExtendDataTable : DataTable
        {
            public EmployeesAndExtendDataTable()
                : base("EmployeesAndExtend")
            {
            }
        }
    }
}
