/*
 * Standalone repository for a single endorsement record, read per language and written through add
 * and edit only.
 */
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IEndorsementRepository
    {
        EndorsementModel GetEndorsement(Languages languageId);
        void Add(EndorsementModel entityModel);
        void Edit(EndorsementModel entityModel);
    }
}
