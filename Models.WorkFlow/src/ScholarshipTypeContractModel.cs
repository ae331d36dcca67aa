/*
 * Links a contract code to a scholarship type code under its own key, with a navigation back to
 * the ScholarshipTypeModel whose collection holds these links.
 */
namespace Models.WorkFlow
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;
    
  

    public class ScholarshipTypeContractModel
    {
        public int ScholarshipTypeContractCode { get; set; }        
        public int ContractCode { get; set; }        
        public int ScholarshipTypeCode { get; set; }        

        public virtual ScholarshipTypeModel ScholarshipTypeNavigation { get; set; }

    }
}
