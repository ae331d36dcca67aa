/*
 * Position summary with English and Arabic names and an optional job category code and name.
 */
using System;

namespace Models.Recruitment
{
    public class JobCustomModel
    {
        public String PositionCode { get; set; }
        public String Name { get; set; }
        public String Arabic_Name { get; set; }
        public int? JobCategoryCode { get; set; }
        public String JobCategoryName { get; set; }
    }
}
