/*
 * Steps from one question of a recruitment job to the neighbouring question of the same job, with
 * neighbours ordered by question code. A single method chooses the direction from a flag. It then
 * builds one database query through the shared _context that keeps codes below or above the given
 * code, limits rows to the given job and projects the nearest row into a model with template
 * fields and a looked-up type name. A found model is handed to GetQuestionTemplate before being
 * returned, and the result is null when no neighbour exists.
 */
#region Imports

using Models.Base;
using Models.Recruitment;
using System.Linq;
using System.Data.Entity;
using Models.Common;

#endregion

namespace DAL.Recruitment.Repositories
{
    #region Job Question Repository

    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository, IRecruitmentRepository<RecruitJobQuestionModel>, IRecruitmentRepository<RecruitJobQuestionModel, int>
    {

        #region Get Recruit Job Question By Recruit Job Question Code

        /// <summary>
        /// Get Recruit Job Question By Recruit Job Question Code
        /// </summary>
        /// <param name="languageId">language Id</param>
        /// <param name="recruitJobCode">code of requisition</param>
        /// <param name="oldrecruitJobQuestionCode">code of recruitment job question</param>
        /// <param name="isPrevious">get previous or next question</param>
        /// <returns></returns>
        public RecruitJobQuestionModel GetRecruitJobQuestion(Languages languageId,
            int recruitJobCode,
            int oldrecruitJobQuestionCode,
            bool isPrevious)
        {
            // True walks backwards and false walks forwards. For example, if job 5 has question
            // codes 3, 7 and 12 and the old code is 7, previous yields 3 and next yields 12.
            if (isPrevious)
            {
                // The job filter comes after the ordering but is still part of the same query, so
                // questions of other jobs never win. Descending order plus FirstOrDefault picks
                // the largest code strictly below the old one. QuestionTypeName is a per-row
                // subquery and becomes null when no type row matches.
                RecruitJobQuestionModel recruitJobQuestion = _context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobQuestionCode < oldrecruitJobQuestionCode).AsQueryable().OrderByDescending(p => p.RecruitJobQuestionCode).Where(p=>p.RecruitJobCode==recruitJobCode).Select(p => new RecruitJobQuestionModel
                {
                    RecruitJobQuestionCode = p.RecruitJobQuestionCode,
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    //بند المقابلة
                    QuestionDescription = languageId == Languages.English ? p.Rec_QuestionTemplate.QuestionDescription_Arabic : p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionKind = p.Rec_QuestionTemplate.QuestionKind,
                    
                    //درجةالبند
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    IsAnswerChanged = p.IsAnswerChanged,
                    QuestionTypeName = languageId == Languages.English ? _context.Rec_QuestionType.Where(s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode).Select(s => s.Arabic_Name).FirstOrDefault() :
                    _context.Rec_QuestionType.Where(s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode).Select(s => s.Name).FirstOrDefault()
                }).FirstOrDefault();
                // The template lookup runs as a separate step after the projection. It is
                // skipped when no earlier question exists.
                if (recruitJobQuestion != null)
                    GetQuestionTemplate(languageId, recruitJobQuestion);
                // This is null when the old code is the job's lowest, for example 3 in the 3, 7,
                // 12 case.
                return recruitJobQuestion;
            }
            else
            {
                // This mirrors the previous branch with ascending order, so it picks the smallest
                // code strictly above the old one. The old code need not belong to the job, since
                // only the comparison is used.
                RecruitJobQuestionModel recruitJobQuestion = _context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobQuestionCode > oldrecruitJobQuestionCode).AsQueryable().OrderBy(p => p.RecruitJobQuestionCode).Where(p => p.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobQuestionModel
                {
                    RecruitJobQuestionCode = p.RecruitJobQuestionCode,
                    QuestionTemplateCode = p.QuestionTemplateCode,
                    //بند المقابلة
                    QuestionDescription = languageId == Languages.English ? p.Rec_QuestionTemplate.QuestionDescription_Arabic : p.Rec_QuestionTemplate.QuestionDescription,
                    QuestionDescription_Arabic = p.Rec_QuestionTemplate.QuestionDescription_Arabic,
                    QuestionKind = p.Rec_QuestionTemplate.QuestionKind,
                    
                    //درجةالبند
                    QuestionGrade = p.QuestionGrade,
                    IsMandatoryQuestion = p.IsMandatoryQuestion,
                    QuestionTypeCode = p.Rec_QuestionTemplate.QuestionTypeCode,
                    IsAnswerChanged = p.IsAnswerChanged,
                    QuestionTypeName = languageId == Languages.English ? _context.Rec_QuestionType.Where(s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode).Select(s => s.Arabic_Name).FirstOrDefault() :
                    _context.Rec_QuestionType.Where(s => s.QuestionTypeCode == p.Rec_QuestionTemplate.QuestionTypeCode).Select(s => s.Name).FirstOrDefault()
                }).FirstOrDefault();
                // This null guard matches the previous branch, so GetQuestionTemplate only ever
                // receives a real model.
                if (recruitJobQuestion != null)
                    GetQuestionTemplate(languageId, recruitJobQuestion);
                // This is null when the old code is the job's highest, for example 12 in the 3, 7,
                // 12 case.
                return recruitJobQuestion;

            }
        }

        #endregion


    }


    #endregion
}
