/*
 * Document type for a recruit job, with names in two languages, a file name and a selection flag.
 */
namespace Models.Recruitment
{
    public class JobDocumentsTypesModel
    {
        public int DocumentTypeCode { get; set; }
        public int RecruitJobCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FileName { get; set; }
        public bool IsSelected { get; set; }

    }
}
