/*
 * One Org6 unit: English and Arabic names, a FatherCode link, a nullable closed flag, nullable
 * group and manager codes, and MDT.
 */
using System;

namespace Models.WorkFlow
{
    public class Org6Model
    {
        public string Org6Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
        public bool? Closed { get; set; }
        public int? Org6GroupCode { get; set; }
        public DateTime? MDT { get; set; }
        public int? ManagerCode { get; set; }
    }
}
