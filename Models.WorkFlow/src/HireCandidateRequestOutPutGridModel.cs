/*
 * Grid row for hire candidate requests, made of the shared master request columns plus the
 * candidate, section, position and job application codes.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class HireCandidateRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int ForeignerUserCode { get; set; }
        public string SectionCode { get; set; }
        public string PositionCode { get; set; }
        public int ApplyForJobCode { get; set; }
    }
}
