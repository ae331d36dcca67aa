/*
 * Reads Position rows from the recruitment context and projects them into JobModel objects, taking
 * the category name in Arabic or in the other language according to the language argument. List
 * methods call ToList, so the query runs before they return, while the paged search passes its
 * query to ToPagingResult. Edit finds the stored position by code and copies the model's values
 * onto it. Every method works through the one context passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Recruitment;
using AutoMapper;
using DALTATOArchitectureBase.ExtensionMethods;

namespace DAL.Recruitment.Repositories
{
    public class JobRepository : IJobRepository
    {
        /// <summary>
        /// Shared by all methods, so tracked changes made by Edit stay in this context until it is
        /// saved.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public JobRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public Models.Recruitment.JobModel GetById(string id, Languages languageId)
        {
            // FirstOrDefault yields null when no position has this code.
            return Mapper.Map<Position, JobModel>(_context.Positions.FirstOrDefault(p => p.PositionCode == id));
        }

        public IEnumerable<Models.Recruitment.JobModel> GetAll(Languages languageId)
        {
            return _context.Positions.Select(p => new JobModel
            {
                PositionCode = p.PositionCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                JobCategoryCode = p.JobCategoryCode,
                JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
            }).ToList();
        }

        public PagingResult<Models.Recruitment.JobModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            // The search filter is passed to WhereIf together with its condition: quick search is
            // on and the search text is not empty. A position then matches when the text appears
            // in its Arabic or other name, or in either name of its category.
            return _context.Positions.
                WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                p.Name.Contains(quickSearch.SrchQuickSearch) || p.Rec_JobCategory.Arabic_Name.Contains(quickSearch.SrchQuickSearch) ||
                p.Rec_JobCategory.Name.Contains(quickSearch.SrchQuickSearch)).Select(p => new JobModel
                {
                    PositionCode = p.PositionCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    JobCategoryCode = p.JobCategoryCode,
                    JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
                }).ToPagingResult(pagingRequest);
        }

        public void Add(JobModel entity)
        {
            throw new NotImplementedException();
        }

        public void AddRange(IEnumerable<JobModel> entities)
        {
            throw new NotImplementedException();
        }

        public void Edit(JobModel entityModel)
        {
            // Single throws when no position, or more than one, has the model's code, so Edit
            // needs exactly one matching row.
            var posData = _context.Positions.Single(p => p.PositionCode == entityModel.PositionCode);

            // SetValues copies the model's values onto the tracked entity's properties with
            // matching names, so the change is only recorded in the context and nothing is written
            // to the database here.
            _context.Entry(posData).CurrentValues.SetValues(entityModel);
        }

        public void Remove(string id)
        {
            throw new NotImplementedException();
        }

        public void RemoveRange(IEnumerable<JobModel> entities)
        {
            throw new NotImplementedException();
        }


        #region IJobRepository Members

        public IEnumerable<JobModel> GetJobsByCategory(int jobCategoryCode)
        {
            // Category names are not filled in here, so JobCategoryName and JobCategoryCode keep
            // their default values.
            return _context.Positions.Where(p => p.JobCategoryCode == jobCategoryCode).Select(p => new JobModel
            {
                PositionCode = p.PositionCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();
        }

        public IEnumerable<JobModel> GetNotOnlineJobs(Languages languageId)
        {
            // Codes of recruit jobs whose OnlineStatus is true are loaded into memory first. The
            // Contains test below then keeps only the other positions. For example, if positions
            // A, B and C exist and A and B are online, only C is returned.
            var positionCodes = _context.Rec_RecruitJob.Where(p => p.OnlineStatus == true).Select(p => p.PositionCode).ToList();

            return _context.Positions.Where(p => !positionCodes.Contains(p.PositionCode)).Select(p => new JobModel
            {
                PositionCode = p.PositionCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                JobCategoryCode = p.JobCategoryCode,
                JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
            }).ToList();
        }

        public IEnumerable<JobModel> GetNotOnlineJobsByRecruitEmployee(Languages languageId, int recruitEmployeeCode)
        {
            var positionCodes = _context.Rec_RecruitJob.Where(p => p.OnlineStatus == true).Select(p => p.PositionCode).ToList();

            return _context.Positions.Where(p => !positionCodes.Contains(p.PositionCode)).Select(p => new JobModel
            {
                PositionCode = p.PositionCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                JobCategoryCode = p.JobCategoryCode,
                JobCategoryName = languageId == Languages.Arabic ? p.Rec_JobCategory.Arabic_Name : p.Rec_JobCategory.Name,
                IsAppliedForJob = _context.Rec_RecruitEmployeeUndeclaredPosition.Any(x => x.RecruitEmployeeCode == recruitEmployeeCode && x.PositionCode == p.PositionCode) ? _context.Rec_RecruitEmployeeUndeclaredPosition.Where(x => x.RecruitEmployeeCode == recruitEmployeeCode && x.PositionCode == p.PositionCode).FirstOrDefault().IsAppliedForJob : false,
                IsExists = _context.Rec_RecruitEmployeeUndeclaredPosition.Any(x => x.RecruitEmployeeCode == recruitEmployeeCode && x.PositionCode == p.PositionCode)

            }).ToList();
        }

        public PagingResult<JobModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
