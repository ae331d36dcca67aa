/*
 * Carries a branch as an optional id plus English and Arabic names, with no behaviour of its own.
 */
using Models.Personal;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.ClientRequestsDto
{
    public class ApiBranchModel
    { 
        public int? BranchId { get; set; }
        public string Name { get; set; } 
        public string Arabic_Name { get; set; }
    
    }
}
