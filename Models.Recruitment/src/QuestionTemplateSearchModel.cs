/*
 * Carries the search filters for question templates: optional type and menu codes, a quick-search
 * switch with its text, and paging settings.
 */
using DALTATOArchitectureBase.Paging;

namespace Models.Recruitment
{
    public class QuestionTemplateSearchModel
    {

        public int? QuestionTypeCode { get; set; }
        public int? SystemMenuCode {get; set;}
        public bool IsQuickSearch { get; set; }
        public string SrchQuickSearch { get; set; }

        public PagingRequest PagingRequest { get; set; }
    }
}
