/*
 * Returns the fixed lookup lists for question types, contact types, skill levels and personal
 * interview stages from the shared context. Question types go through AutoMapper after whole rows
 * are loaded. The other three are projected inside the query, so only the code and both names are
 * read. Every list is materialized with ToList before it is returned, so it does not depend on the
 * query running later.
 */
using AutoMapper;
using Models.Recruitment;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitmentLookupRepository : IRecruitmentLookupRepository
    {
        private readonly RecruitmentEntities _context;

        public RecruitmentLookupRepository(RecruitmentEntities context )
        {
            this._context = context;
        }
        #region QuestionType Methods
        public IEnumerable<QuestionTypeModel> GetQuestionTypes( )
        {
            return Mapper.Map<IEnumerable<Rec_QuestionType>, IEnumerable<QuestionTypeModel>>(_context.Rec_QuestionType.ToList());
        }
        #endregion

        #region ContactType Method
        public IEnumerable<ContactTypeModel> GetContactTypes()
        {
            // Because the projection is part of the query, the SQL selects only these three
            // columns.
            return _context.Rec_ContactType.Select(p => new ContactTypeModel()
            {
                ContactTypeCode = p.ContactTypeCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();
        }
        #endregion

        #region SkillLevel Method
        public IEnumerable<SkillLevelModel> GetSkillLevels()
        {

            return _context.Rec_SkillLevel.Select(p => new SkillLevelModel()
            {
                SkillLevelCode = p.SkillLevelCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();
        }
        #endregion

        #region Personal Interview Stabes Method
        public IEnumerable<PersonalInterviewStagesModel> GetPersonalInterviewStages()
        {

            return _context.Rec_PersonalInterviewStages.Select(p => new PersonalInterviewStagesModel()
            {
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();
        }
        #endregion

    }
}
