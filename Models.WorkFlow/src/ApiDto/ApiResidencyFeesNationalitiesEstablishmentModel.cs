/*
 * Bundles three lookup lists (residency fee types, nationalities and establishments) into one
 * object. The first list is named ResidenceTypesNavigation although it holds
 * TypeResidencyFeesModel items.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ApiResidencyFeesNationalitiesEstablishmentModel
    {
        public List<TypeResidencyFeesModel> ResidenceTypesNavigation { get; set; }
        public List<NationalityModel> NationalityNavigation { get; set; }
        public List<EstablishmentModel> EstablishmentNavigation { get; set; }
    }
}
