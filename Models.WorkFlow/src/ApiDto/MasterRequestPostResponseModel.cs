/*
 * Pairs an integer MasterRequestCode with a list of EmployeeModel entries, with no logic.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class MasterRequestPostResponseModel
    {
        public int MasterRequestCode { get; set; }
        public List<EmployeeModel> lstMailAddresses { get; set; }
    }
}
