namespace Models.Common
{
    public class EducationStatusModel
    {
        public int EducationStatusCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
