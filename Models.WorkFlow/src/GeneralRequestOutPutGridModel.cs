/*
 * Extends the master-request grid row with the general request type code and the type and category
 * names for general requests.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;


namespace Models.WorkFlow
{
public class GeneralRequestOutPutGridModel: WfMasterRequestOutPutGridModel
    {
        public int GeneralRequestTypeCode { get; set; }

        public string GeneralTypeName { get; set; }
        public string GeneralTypeCategoryName { get; set; }
        
    }
}
