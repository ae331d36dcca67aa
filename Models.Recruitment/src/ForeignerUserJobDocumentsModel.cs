/*
 * Ties a file name to a document type, a ForeignerUserCode and a recruit job, under a nullable
 * code.
 */
namespace Models.Recruitment
{
    public class ForeignerUserJobDocumentsModel
    {
        public int? ForeignerUserJobDocumentsCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int DocumentTypeCode { get; set; }
        public string FileName { get; set; }
    }
}
