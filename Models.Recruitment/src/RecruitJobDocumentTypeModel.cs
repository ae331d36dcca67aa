/*
 * Join row linking a recruit job to a document type, keyed by its own RecruitJobDocumentTypeCode.
 */
using Models.Base;

namespace Models.Recruitment
{
    public class RecruitJobDocumentTypeModel
    {
        #region Start Block Model definition


        public int RecruitJobDocumentTypeCode { get; set; }

        public int RecruitJobCode { get; set; }

        public int DocumentTypeCode { get; set; }


        #endregion End Block Model definition

    }
}
