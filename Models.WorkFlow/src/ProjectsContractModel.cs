/*
 * Links one project to one contract through a nullable link code, and also carries a list of
 * project codes that starts null.
 */
using Models.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ProjectsContractModel : IAuditModel
    {
        public int? ProjectContractCode { get; set; }
        public int ProjectCode { get; set; }
        public int ContractCode { get; set; }
        public List<int> ContractProjects { get; set; }

    }
}
