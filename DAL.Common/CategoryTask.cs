namespace DAL.Common
{
    using System;

    public partial class CategoryTask
    {
        public int CategoryTaskCode { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public DateTime? SubmitBeforTaskDate { get; set; }
    }
}
