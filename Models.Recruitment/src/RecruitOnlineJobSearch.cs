/*
 * Holds the filters for an online job search: lists of nullable codes for categories, jobs,
 * education, roles, job types and work sites, plus an online status and a single job code.
 */
using System;
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class RecruitOnlineJobSearch
    {
        public List<int?> SrchJobCategoryCodelst { get; set; }
        public List<int?> SrchRecruitJobCodelst { get; set; }
        public List<int?> SrchEducationStatusCodelst { get; set; }
        public List<int?> SrchJobRoleCodelst { get; set; }
        public List<int?> SrchJobTypeCodelst { get; set; }
        public List<int?> SrchWorkSiteCodelst { get; set; }
        public Nullable<bool> SrchOnlineStatus { get; set; }
        public int? SrchJobCode { get; set; }

    }
}
