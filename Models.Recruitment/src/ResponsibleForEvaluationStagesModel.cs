/*
 * Describes a security user with account and display names, an active flag, a
 * RecruitResponsibleInterview flag, a linked employee and a security group name.
 */
namespace Models.Recruitment
{
    public class ResponsibleForEvaluationStagesModel
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool RecruitResponsibleInterview { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        ///Security Group Name 
        /// </summary>
        public string SecurityGroupName { get; set; }


    }
}
