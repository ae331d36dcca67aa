/*
 * Holds job search filters on top of QuickSearchModel: category, position, education, role,
 * contract, work site, gender and online status. Role, contract and gender are bytes, and every
 * filter is nullable.
 */
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitJobSearch : QuickSearchModel
    {
        public int? SrchJobCategoryCode { get; set; }
        public string SrchPositionCode { get; set; }
        public int? SrchEducationStatusCode { get; set; }
        public byte? SrchJobRoleCode { get; set; }
        public byte? SrchContractCode { get; set; }
        public int? SrchWorkSiteCode { get; set; }
        public byte? SrchGenderCode { get; set; }
        public Nullable<bool> SrchOnlineStatus { get; set; }
    }
}
