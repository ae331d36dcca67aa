/*
 * Builds the question-template view of one recruitment job question and stores it on the model
 * passed in, reading through the shared `_context`. It first picks where the multiple-choice
 * answers come from: the job question's own answer rows, or the rows of the template it is based
 * on. It then reloads the template for rating or ranking types from the template linked to the job
 * question. The caller must set RecruitJobQuestionCode, QuestionTemplateCode, QuestionTypeCode and
 * IsAnswerChanged beforehand, because every query is keyed on them.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOWeb.Helper;
using System.Data.Entity;
using System.Linq;
using System.Data;

namespace DAL.Recruitment.Repositories
{
    public partial class RecruitJobQuestionRepository : IRecruitJobQuestionRepository
    {
        /// <summary>
        /// Fills recruitJobQuestion.QuestionTemplate (and, when the job's own answers are used,
        /// recruitJobQuestion.QuestionKind) in place; nothing is returned. Rating and ranking question types
        /// are loaded last, so for those types the options chosen in the first branch are replaced.
        /// </summary>
        private void GetQuestionTemplate(Languages languageId, RecruitJobQuestionModel recruitJobQuestion)
        {
            // IsAnswerChanged picks where the answers come from. When true, they are read from
            // Rec_RecruitMultiChoiceAnswer by RecruitJobQuestionCode. When false, they are read
            // from Rec_MultiChoiceAnswer by QuestionTemplateCode.
            if (recruitJobQuestion.IsAnswerChanged)
            {
                // The description still comes from the linked template, but the kind comes from
                // the job question row. AnswerDescription is localised: for Languages.Arabic it
                // holds the Arabic text, so both description fields carry the same Arabic string.
                // Any other language gets the default description plus the Arabic copy.
                recruitJobQuestion.QuestionTemplate = _context.Rec_RecruitJobQuestion.Include(q => q.Rec_QuestionTemplate)
                    .Where(x => x.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode)
                        .Select(x => new QuestionTemplateModel
                        {
                            QuestionDescription = x.Rec_QuestionTemplate.QuestionDescription,
                            QuestionKind = x.QuestionKind.Value,
                            LstMultiChoiceAnswerModel = _context.Rec_RecruitMultiChoiceAnswer.Where(w => w.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode)
                                .Select(k => new MultiChoiceAnswerModel
                                {
                                    AnswerDescription = languageId == Languages.Arabic ? k.AnswerDescription_Arabic : k.AnswerDescription,
                                    AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                                    MultiChoiceAnswerCode = k.RecruitMultiChoiceAnswerCode,
                                    IsTrue = k.IsTrue
                                }).ToList(),
                        }).FirstOrDefault();
                // Only this branch copies the kind back onto the model; the template branch leaves
                // recruitJobQuestion.QuestionKind as it was.
                recruitJobQuestion.QuestionKind = recruitJobQuestion.QuestionTemplate.QuestionKind;
            }
            else
            {
                // Both the template and its answers are matched by QuestionTemplateCode here, so
                // RecruitJobQuestionCode plays no part in this branch. Answer codes come from
                // MultiChoiceAnswerCode rather than RecruitMultiChoiceAnswerCode.
                recruitJobQuestion.QuestionTemplate = _context.Rec_QuestionTemplate
                                .Where(x => x.QuestionTemplateCode == recruitJobQuestion.QuestionTemplateCode)
                                .Select(x => new QuestionTemplateModel
                                {
                                    QuestionDescription = x.QuestionDescription,
                                    QuestionKind = x.QuestionKind,
                                    LstMultiChoiceAnswerModel = _context.Rec_MultiChoiceAnswer.Where(w => w.QuestionTemplateCode == recruitJobQuestion.QuestionTemplateCode)
                                        .Select(k => new MultiChoiceAnswerModel
                                        {
                                            AnswerDescription = languageId == Languages.Arabic ? k.AnswerDescription_Arabic : k.AnswerDescription,
                                            AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                                            MultiChoiceAnswerCode = k.MultiChoiceAnswerCode,
                                            IsTrue = k.IsTrue
                                        }).ToList(),
                                }).FirstOrDefault();
            }
            // This check runs after either branch above, whatever IsAnswerChanged was.
            if (recruitJobQuestion.QuestionTypeCode == (int)QuestionTypeEnum.RatingType)
            {
                // The new model sets only QuestionTemplateCode, QuestionKind and RatingAnswers.
                // The QuestionDescription and LstMultiChoiceAnswerModel loaded earlier are
                // therefore not carried over. Rating answers are keyed by the template linked to
                // the job question, not by the job question itself.
                recruitJobQuestion.QuestionTemplate = _context.Rec_RecruitJobQuestion.Include(q => q.Rec_QuestionTemplate)
                    .Where(x => x.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode)
                        .Select(x => new QuestionTemplateModel
                        {
                            QuestionTemplateCode = x.Rec_QuestionTemplate.QuestionTemplateCode,
                            QuestionKind = x.Rec_QuestionTemplate.QuestionKind,
                            RatingAnswers = _context.Rec_RatingAnswer.Where(w => w.QuestionTemplateCode == x.Rec_QuestionTemplate.QuestionTemplateCode)
                                .Select(a => new RatingAnswerModel
                                {
                                    RatingAnswerCode = a.RatingAnswerCode,
                                    QuestionTemplateCode = a.QuestionTemplateCode,
                                    RatingNumber = a.RatingNumber,
                                    RatingSymbolIcon = a.RatingSymbolIcon
                                }).ToList()
                        }).FirstOrDefault();
            }
            // This is a separate if, not else-if, so it is tested even after the rating block has
            // run.
            if (recruitJobQuestion.QuestionTypeCode == (int)QuestionTypeEnum.RankingType)
            {
                // As with rating, only the code, kind and RankingAnswers are set on the
                // replacement model. Unlike the multiple-choice answers, ranking descriptions are
                // copied as stored, with no swap based on languageId.
                recruitJobQuestion.QuestionTemplate = _context.Rec_RecruitJobQuestion.Include(q => q.Rec_QuestionTemplate)
                    .Where(x => x.RecruitJobQuestionCode == recruitJobQuestion.RecruitJobQuestionCode)
                        .Select(x => new QuestionTemplateModel
                        {
                            QuestionTemplateCode = x.Rec_QuestionTemplate.QuestionTemplateCode,
                            QuestionKind = x.Rec_QuestionTemplate.QuestionKind,
                            RankingAnswers = _context.Rec_RankingAnswer.Where(w => w.QuestionTemplateCode == x.Rec_QuestionTemplate.QuestionTemplateCode)
                                .Select(a => new RankingAnswerModel
                                {
                                    RankingAnswerCode = a.RankingAnswerCode,
                                    QuestionTemplateCode = a.QuestionTemplateCode,
                                    AnswerDescription = a.AnswerDescription,
                                    AnswerDescription_Arabic = a.AnswerDescription_Arabic
                                }).ToList()
                        }).FirstOrDefault();
            }
        }

    }
}
