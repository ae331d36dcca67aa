/*
 * Pairs a list of residence types with a RequestPrint integer that defaults to 0.
 */
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ApiResidenceTypesAndRequestTypeModel
    {
        public List<ResidenceTypeModel> ResidenceTypesNavigation { get; set; }
        public int RequestPrint { get; set; } = 0;
    }
}
