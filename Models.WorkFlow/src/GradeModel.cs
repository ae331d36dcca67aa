/*
 * Plain grade lookup row with a code and English and Arabic names, with no table mapping or
 * validation attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;


namespace Models.WorkFlow
{
    public class GradeModel
    {
        public int GradeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

    }
}
