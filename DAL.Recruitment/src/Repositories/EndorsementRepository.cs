/*
 * Reads, adds and edits endorsement rows through the RecruitmentEntities context passed to the
 * constructor, converting between Rec_Endorsement and EndorsementModel with AutoMapper. Add and
 * Edit only stage changes, so the caller must save the context.
 */
using Models.Base;
using Models.Recruitment;
using System;
using System.Data.Entity;
using System.Linq;
// Repositories

namespace DAL.Recruitment.Repositories
{
    public class EndorsementRepository : IEndorsementRepository
    {
        private readonly RecruitmentEntities _context;

        public EndorsementRepository(RecruitmentEntities context)
        {
            _context = context;
        }


        public EndorsementModel GetEndorsement(Languages languageId)
        {
            // Maps the first row the context returns, with no filter applied.
            return AutoMapper.Mapper.Map<Rec_Endorsement, EndorsementModel>(_context.Rec_Endorsement.FirstOrDefault());
        }

        public void Add(EndorsementModel entityModel)
        {
            Rec_Endorsement itemdb = AutoMapper.Mapper.Map<EndorsementModel, Rec_Endorsement>(entityModel);
            _context.Rec_Endorsement.Add(itemdb);
        }

        public void Edit(EndorsementModel entityModel)
        {
            // Single throws unless exactly one row has the code. SetValues then copies same-named
            // model values onto the tracked row.
            Rec_Endorsement itemdbToModified = _context.Rec_Endorsement.Single(p => p.EndorsementCode == entityModel.EndorsementCode);

            _context.Entry(itemdbToModified).CurrentValues.SetValues(entityModel);
        }
    }
}
