/*
 * Has the same shape as Org4Model for the Org5 level: bilingual names, FatherCode, closed flag,
 * group, manager and MDT.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class Org5Model
    {
        public string Org5Code { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string FatherCode { get; set; }
        public bool? Closed { get; set; }
        public int? Org5GroupCode { get; set; }
        public DateTime? MDT { get; set; }
        public int? ManagerCode { get; set; }
    }
}
