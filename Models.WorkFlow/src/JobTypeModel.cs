/*
 * Plain job type lookup row with a code and English and Arabic names, with no mapping or
 * validation attributes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
public class JobTypeModel
    {
        public int JobTypeCode { get; set; }


        public string Name { get; set; }

        public string Arabic_Name { get; set; }


    }
    
    
}
