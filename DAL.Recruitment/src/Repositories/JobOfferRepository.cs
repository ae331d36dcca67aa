/*
 * Reads and writes job offers, their detail rows and per-job offer parameters through one shared
 * Entity Framework context, mapping entities to and from model classes with AutoMapper. Add, Edit,
 * Remove and AddRange only stage changes on that context and leave saving to the caller.
 * AddWithIdentity and JobOfferChangeStatus call SaveChanges themselves, which also commits
 * anything else already staged on the same context. GetJobOffersAppliedByForeignuserCode combines
 * the EF query with raw SQL run through DapperDataLayer on the context's connection string, and it
 * filters by approval only when a config flag is on.
 */
using System.Linq;
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using System.Collections.Generic;
using Models.Recruitment;
using Models.Base;
using System.Data.Entity;
using System;
using DALTATOArchitectureBase.ExtensionMethods;
using System.Text;
using DAL.Base45;

namespace DAL.Recruitment.Repositories
{
    public class JobOfferRepository :IJobOfferRepository
    {
        #region Constructors...

        /// <summary>
        /// Injected and shared by every method, so changes staged by one call are written by
        /// whichever later call or caller runs SaveChanges.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public JobOfferRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        #endregion Constructors...

        #region IRecruitmentRepository...
        public JobOfferModel GetById(int id, Languages languageId)
        {
            // FirstOrDefault gives a null entity when no offer has the code. The Include loads
            // detail rows eagerly so the mapper can fill them, and languageId is not read.
            return Mapper.Map<Rec_JobOffer, JobOfferModel>(_context.Rec_JobOffer.Include(p=>p.Rec_JobOfferDetail).FirstOrDefault(p => p.JobOfferCode == id));
        }

        public void Add(JobOfferModel entityModel)
        {
            //Make the candidate as have offer
            var applyForJob = _context.Rec_ApplyForJob.Single(p => p.RecruitJobCode == entityModel.RecruitJobCode && p.ForeignerUserCode == entityModel.ForeignerUserCode);
            
            // The Single above throws unless exactly one application exists for this job and
            // candidate, so no offer can be staged without one.
            applyForJob.HaveOffers = true;
            // Marking the whole entry Modified makes the update write every column of the
            // application, not only HaveOffers.
            _context.Entry(applyForJob).State = EntityState.Modified;
            
            //Add job offer
            var jobOffer = Mapper.Map<JobOfferModel, Rec_JobOffer>(entityModel);
            _context.Rec_JobOffer.Add(jobOffer);
        }
        public void Edit(JobOfferModel entityModel)
        {
            // The Include loads the current detail rows so they can be deleted below, and Single
            // throws if the code does not exist.
            var jobOffer = _context.Rec_JobOffer.Include(p => p.Rec_JobOfferDetail).Single(p => p.JobOfferCode == entityModel.JobOfferCode);
            // SetValues copies only the properties whose names match onto the tracked offer; the
            // detail collection is not copied, so it is replaced by hand below.
            _context.Entry(jobOffer).CurrentValues.SetValues(entityModel);
            // All existing details are deleted and the model's list is re-added, so the model must
            // carry the full list; an empty list leaves the offer with no details.
            _context.Rec_JobOfferDetail.RemoveRange(jobOffer.Rec_JobOfferDetail);
            foreach (JobOfferDetailModel jobDetail in entityModel.JobOfferDetails)
            {
                var trainingClassRequestDetail = Mapper.Map<JobOfferDetailModel, Rec_JobOfferDetail>(jobDetail);
                jobOffer.Rec_JobOfferDetail.Add(trainingClassRequestDetail);
            }
            // Makes the tracker register the added detail entities now; nothing is saved here.
            _context.ChangeTracker.DetectChanges();
        }

        #endregion

        #region Extra Methods...

        public JobOfferModel GetOfferDetails(int recruitJobCode, int foreignerUserCode , Languages languageId)
        {
            // SingleOrDefault gives null when the candidate has no offer for the job and throws if
            // more than one matches.
            return Mapper.Map<Rec_JobOffer, JobOfferModel>(_context.Rec_JobOffer.Include(p=>p.Rec_JobOfferDetail).SingleOrDefault(p => p.ForeignerUserCode== foreignerUserCode && p.RecruitJobCode == recruitJobCode));
        }

        public int GetMaxSerialNumber(int foreignerUserCode, int recruitJobCode)
        {
            // With no offer for the pair, numbering starts at 1.
            if (!_context.Rec_JobOffer.Any(p => p.ForeignerUserCode == foreignerUserCode && p.RecruitJobCode == recruitJobCode))
            {
                return 1;
            }
            else
            {
                // Next number is the highest stored SerialNumber plus one, e.g. serials 1 and 2
                // give 3; if every serial is null, GetValueOrDefault yields 0 and the result is 1.
                return _context.Rec_JobOffer.Where(p => p.ForeignerUserCode == foreignerUserCode && p.RecruitJobCode == recruitJobCode).Select(x => x.SerialNumber).Max().GetValueOrDefault() + 1;
            }
        }

        public JobOfferModel GetOfferDetailsById(int jobOfferCode, Languages languageId)
        {
            return Mapper.Map<Rec_JobOffer, JobOfferModel>(_context.Rec_JobOffer.Include(p => p.Rec_JobOfferDetail).FirstOrDefault(p => p.JobOfferCode == jobOfferCode));
        }

        public IEnumerable<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode)
        {
            // ToList runs the query before mapping, and the Include brings each row's parameter
            // definition with it.
            return Mapper.Map<IEnumerable<Rec_RecruitJobOfferParameter>, IEnumerable<RecruitJobOfferParameterModel>>(_context.Rec_RecruitJobOfferParameter.Include(p => p.Rec_JobOfferParameter).Where(p => p.RecruitJobCode == recruitJobCode).ToList());
        }
        #endregion Extra Methods...

        #region IJobOfferRepository

        public IEnumerable<JobOfferModel> GetOfferByForeignuserCode(int foreignerUserCode, Languages languageId)
        {
            // Returns offers in any status, each with its detail rows.
            return Mapper.Map<IEnumerable<Rec_JobOffer>, IEnumerable<JobOfferModel>>(_context.Rec_JobOffer.Include(p => p.Rec_JobOfferDetail).Where(p => p.ForeignerUserCode == foreignerUserCode ));
        }

        public IEnumerable<JobOfferModel> GetJobOffersAppliedByForeignuserCode(int foreignerUserCode, Languages languageId)
        {
            // Only offers whose OfferStatus is 0, 1 or 2 are kept; the query is not run yet.
            var model = _context.Rec_JobOffer
                .Include(p => p.Rec_JobOfferDetail)
                .Include(p => p.Rec_RecruitJob)
                .Include(p => p.Rec_RecruitJob.Rec_JobRole)
                .Where(p => p.ForeignerUserCode == foreignerUserCode && (p.OfferStatus == 0 || p.OfferStatus == 1 || p.OfferStatus == 2));
            // First database round trip, fetching just the matching offer codes.
            var lstJobOfferCode = model.Select(p => p.JobOfferCode).ToList();
            var myConnection = _context.Database.Connection.ConnectionString;
            // The codes are joined as text, e.g. 12 and 15 give "12,15", or an empty string when
            // there are none.
            string inRecruitJobCode = string.Join(",", lstJobOfferCode);
            // A missing or null config value converts to false, "True"/"false" parse regardless of
            // case, and any other text throws FormatException. The empty check keeps the IN list
            // from being empty.
            if (Convert.ToBoolean( DapperDataLayer.
Query<string>(myConnection, "select ConfigValue from ConfigParameter where ConfigKey='AddingJobOfferRequest'").FirstOrDefault())
                && !String.IsNullOrEmpty(inRecruitJobCode))
            {
                StringBuilder sbApprovedJobOffers = new StringBuilder();
                sbApprovedJobOffers.AppendLine("select jobOffer.JobOfferCode from WF_JobOfferRequests jobOffer ");
                sbApprovedJobOffers.AppendLine("inner join WF_MasterRequests masterReq on masterReq.MasterRequestCode = jobOffer.MasterRequestCode ");
                sbApprovedJobOffers.AppendLine("where jobOffer.JobOfferCode in (" + inRecruitJobCode + ") ");
                sbApprovedJobOffers.AppendLine("and masterReq.DepartmentApproval = 1 ");
                // Returns the codes of offers whose master request has DepartmentApproval = 1.
                List<int> listJobOfferCodeApproved = DapperDataLayer.Query<int>(myConnection, sbApprovedJobOffers.ToString()).ToList();
                // Contains over the in-memory list becomes an IN filter on the EF query, so offers
                // without an approved request are dropped.
                model = model.Where(p => listJobOfferCodeApproved.Contains(p.JobOfferCode));
            }
            // The EF query runs here, when the mapper enumerates it.
            return Mapper.Map<IEnumerable<Rec_JobOffer>, IEnumerable<JobOfferModel>>(model);
        }
        #endregion

        #region Extra Methods...

        public int AddWithIdentity(JobOfferModel entityModel)
        {
            //Make the candidate as have offer
            var applyForJob = _context.Rec_ApplyForJob.Single(p => p.RecruitJobCode == entityModel.RecruitJobCode && p.ForeignerUserCode == entityModel.ForeignerUserCode);

            applyForJob.HaveOffers = true;
            _context.Entry(applyForJob).State = EntityState.Modified;

            //Add job offer
            var jobOffer = Mapper.Map<JobOfferModel, Rec_JobOffer>(entityModel);
            _context.Rec_JobOffer.Add(jobOffer);
            // Writes every pending change, so the count includes the application update, e.g. one
            // offer with no details plus the application gives 2.
            int rowAffected = _context.SaveChanges();
            // The database-generated key is set on the entity by the save and copied back so the
            // caller's model carries the new code.
            entityModel.JobOfferCode = jobOffer.JobOfferCode;
            return rowAffected;
        }

        public int JobOfferChangeStatus(int JobOfferCode, byte OfferStatus)
        {
            // Find returns an already tracked offer without a query, otherwise it loads it.
            var jobOffer = _context.Rec_JobOffer.Find(JobOfferCode);
            jobOffer.OfferStatus = OfferStatus;
            // Forces the column into the update even when the new status equals the old one.
            _context.Entry(jobOffer).Property(p => p.OfferStatus).IsModified = true;
            return _context.SaveChanges();

        }

        public string GetJobName(int id, Languages languageId)
        {
            // Arabic takes Arabic_Name and any other language takes Name; Single throws if no job
            // has the code.
            return _context.Rec_RecruitJob.Where(p => p.RecruitJobCode == id).Select(p => languageId == Languages.Arabic ? p.Position.Arabic_Name : p.Position.Name).Single();
        }

        #endregion Extra Methods...

        public IEnumerable<JobOfferModel> GetAll(Languages languageId)
        {
            // Loads every offer without its detail rows.
            return Mapper.Map<IEnumerable<Rec_JobOffer>, IEnumerable<JobOfferModel>>(_context.Rec_JobOffer.ToList());
        }

        public PagingResult<JobOfferModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            // Page selection is left to ToPagingResult, and the mapper converts the paged
            // entities.
            return Mapper.Map<PagingResult<Rec_JobOffer>, PagingResult<JobOfferModel>>(_context.Rec_JobOffer.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<JobOfferModel> entitiesModels)
        {
            // Unlike Add, this does not set HaveOffers on the candidates' applications, and
            // nothing is saved.
            _context.Rec_JobOffer.AddRange(Mapper.Map<IEnumerable<JobOfferModel>, IEnumerable<Rec_JobOffer>>(entitiesModels));
        }

        /// <summary>
        /// Removes the offer with its detail rows.
        /// </summary>
        public void Remove(int id)
        {
            // Single throws if the offer does not exist; details are deleted explicitly so they go
            // in the same save as the offer.
            var offer = _context.Rec_JobOffer.Include(p => p.Rec_JobOfferDetail).Single(p => p.JobOfferCode == id);
            _context.Rec_JobOfferDetail.RemoveRange(offer.Rec_JobOfferDetail);
            _context.Rec_JobOffer.Remove(offer);
        }
    }
    }
