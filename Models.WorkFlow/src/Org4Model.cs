/*
 * Row for an Org4 level unit, with bilingual names, a FatherCode, a nullable closed flag, a group
 * code, a manager code and an MDT timestamp.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class Org4Model
    {
        public string Org4Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
        public bool? Closed { get; set; }
        public int? Org4GroupCode { get; set; }
        public DateTime? MDT { get; set; }
        public int? ManagerCode { get; set; }
    }
}
