/*
 * Adds two search filters to RequestSearch, a general request type code and a category code; both
 * are nullable, so either may be left empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;
namespace Models.WorkFlow
{
     public class GeneralRequestSearch : RequestSearch
      {
      
         
         public int? SrchGeneralRequestTypeCode { get; set; }

        public int? SrchGeneralRequestTypeCategoryCode { get; set; }
    }
}
