/*
 * Bundles one casual request with its lists of sections, positions and security users so they
 * travel as a single object; the constructor sets nothing, so all four start null.
 */
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{

    public class CasualRequestAndSectionPositionSecurityUsersCustomModel
    {
        public CasualRequestAndSectionPositionSecurityUsersCustomModel()
        {

        }



        public virtual List<ApiSectionModel> SectionNavigation { get; set; }
        public virtual List<PositionModel> PositionNavigation { get; set; }
        public virtual ApiCasualRequestModel CasualRequestNavigation { get; set; }
        public virtual List<ApiSecurityUserModel> SecurityUserNavigation { get; set; }

    }
}
