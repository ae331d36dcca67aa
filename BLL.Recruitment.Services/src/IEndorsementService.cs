/*
 * Holds one endorsement per language: a getter that takes only the language, Save, and an
 * OperationResult status.
 */
using Models.Recruitment;
using Models.Base;

namespace BLL.Recruitment.Services
{
    public interface IEndorsementService
    {
        EndorsementModel GetEndorsement(Languages languageId);
        void Save(EndorsementModel entityModel);
        int OperationResult { get; set; }
    }
}
