/*
 * Lists, counts, reads and writes administrative decisions through one Entity Framework context
 * that the repository creates from its connection string and releases in Dispose. Read methods
 * project rows straight into DecisionModel objects, picking Arabic or default names by the
 * LanguageId inherited from the base class. Write methods store SaveChanges' row count in
 * OperationResult. Edit deletes all of a decision's authority, file and location links and adds
 * none back, while AddTransactionAgain appends the links carried by the model, so replacing a
 * decision's links takes Edit followed by AddTransactionAgain.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using BLL.Common;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase;
using DALTATOArchitectureBase.Paging;
using AC_Decision = DAL.AdminComm.AC_Decision;

namespace BLL.AdminComm
{
    public class DecisionRepository : BaseRepository, IRepository<DecisionModel, int>, IDisposable
    {
        /// <summary>
        /// Set once the context has been released, so a second Dispose call does not dispose it
        /// again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Shared by every method, so entities loaded in one call stay tracked for later
        /// SaveChanges calls on the same instance.
        /// </summary>
        private readonly AdminCommEntities dbContext;

        public DecisionRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// Only a call with disposing true releases the context; in either case the flag is then
        /// set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
                if (disposing) dbContext.Dispose();
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public PagingResult<DecisionModel> GetDecisions(DecisionSearch search, PagingRequest pagingRequest)
        {
            // With no sort supplied, rows are sorted by DecisionTypeSerial in descending order.
            if (pagingRequest.Sort == null)
            {
                pagingRequest.Sort = new[]
                {
                    new SortObject
                    {
                        ColumnName = "DecisionTypeSerial",
                        SortDirection = SortDirection.Descending
                    }
                };
            }
            // A sort on the DecisionEncode column is turned into a sort on DecisionSerial that
            // keeps the requested direction.
            if (pagingRequest.Sort != null && pagingRequest.Sort[0].ColumnName == "DecisionEncode")
            {
                pagingRequest.Sort = new[]
                {
                    new SortObject
                    {
                        ColumnName = "DecisionSerial",
                        SortDirection = pagingRequest.Sort[0].SortDirection
                    }
                };
            }

            // This query is not run here; it is built into the main query below as a subquery of
            // decision codes linked to any of the user's authorities.
            var decisionsIdz = (from p in dbContext.AC_DecisionAuthority
                                         where search.MyAuthoritiesIdz.Contains(p.AuthorityCode)
                                         select p.DecisionCode).Distinct();

            // Because && binds tighter than ||, a decision owned by one of the user's authorities
            // matches whether or not it is a draft, while one reached only through an authority
            // link must not be a draft. Each search criterion that is null or empty is skipped.
            // TruncateTime compares only the date part, so a decision at 15:00 on the "to" date
            // still matches.
            var decisions = (from p in dbContext.AC_Decision
                    where (search.MyAuthoritiesIdz.Contains(p.AuthorityCode) || decisionsIdz.Contains(p.DecisionCode) && p.IsDraft == false)
                          && (search.SrchDecisionSerial == null || p.DecisionSerial == search.SrchDecisionSerial)
                          && (string.IsNullOrEmpty(search.SrchSubject) || p.Subject.Contains(search.SrchSubject))
                          && (search.SrchDecisionDate == null ||
                          DbFunctions.TruncateTime(p.DecisionDate) >= search.SrchDecisionDate)
                          && (search.SrchToDecisionDate == null ||
                          DbFunctions.TruncateTime(p.DecisionDate) <= search.SrchToDecisionDate)
                          && (search.SrchDecisionTypeCode == null || p.DecisionTypeCode == search.SrchDecisionTypeCode)
                          && (p.LocationCode == search.SrchLocationCode || p.DecisionLocations.Select(s => s.LocationCode).Contains(search.SrchLocationCode.Value))
                    select new DecisionModel
                    {
                    DecisionTypeSerial = p.DecisionTypeSerial,
                    DecisionYear = p.DecisionYear,
                    DecisionCode = p.DecisionCode,
                    DecisionSerial = p.DecisionSerial,
                    DecisionDate = p.DecisionDate,
                    AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                    DecisionTypeName = LanguageId == Languages.Arabic ? p.AC_DecisionType.Arabic_Name : p.AC_DecisionType.Name,
                        Subject = p.Subject.Length > 30 ? p.Subject.Substring(0, 100) + " ..." : p.Subject,
                        CreatedBy = p.CreatedBy,
                        LocationCode = p.LocationCode,
                    }

            ).OrderByDescending(p => p.DecisionDate);
            // The date-descending query and the paging request are passed together to
            // ToPagingResult.
            return decisions.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Only the authority and location rules of GetDecisions are applied here; subject, serial,
        /// date and type criteria are ignored.
        /// </summary>
        public int GetDecisionsCount(DecisionSearch search)
        {
            var decisionsIdz = dbContext.AC_DecisionAuthority
                .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode))
                .Select(p => p.DecisionCode)
                .Distinct();

            return dbContext.AC_Decision
            .Where(p => search.MyAuthoritiesIdz.Contains(p.AuthorityCode) || decisionsIdz.Contains(p.DecisionCode) && p.IsDraft == false)
            .Where(p => p.LocationCode == search.SrchLocationCode || p.DecisionLocations.Select(s => s.LocationCode).Contains(search.SrchLocationCode.Value))
            .Count();
        }

        /// <summary>
        /// Single throws unless exactly one decision has this code. Only the files are loaded
        /// eagerly, not the authority or location links.
        /// </summary>
        public DecisionModel GetById(int id)
        {
            var model = dbContext.AC_Decision
                .Include(p => p.AC_DecisionFile)
                .Single(p => p.DecisionCode == id);
            return Mapper.Map<AC_Decision, DecisionModel>(model);
        }

        /// <summary>
        /// Reads the decision, its authorities, files, locations and the creating and modifying
        /// users' names in one projected query, and throws unless exactly one row matches.
        /// </summary>
        public DecisionModel GetDecisionDetail(int id)
        {
            return dbContext.AC_Decision.Where(p => p.DecisionCode == id)
                .Select(x => new DecisionModel
                {
                    DecisionCode = x.DecisionCode,
                    DecisionSerial = x.DecisionSerial,
                    DecisionYear = x.DecisionYear,
                    DecisionTypeCode = x.DecisionTypeCode,
                    DecisionTypeSerial = x.DecisionTypeSerial,
                    Body = x.Body,
                    Subject = x.Subject,
                    CreatedBy = x.CreatedBy,
                    CreationDate = x.CreationDate,
                    CreationDateHijri = x.CreationDateHijri,
                    DecisionAuthorities = x.AC_DecisionAuthority.Select(d=>new DecisionAuthorityModel
                    {
                        AuthorityCode = d.AuthorityCode,
                        DecisionAuthorityCode = d.DecisionAuthorityCode,
                        AuthorityName = (LanguageId == Languages.Arabic ? d.AC_Authority.Arabic_Name : d.AC_Authority.Name),
                    }).ToList(),
                    DecisionFiles = x.AC_DecisionFile.Select(p => new DecisionFileModel
                    {
                        DecisionCode = p.DecisionCode,
                        FilePath = p.FilePath,
                    }).ToList(),
                    DecisionTypeName = LanguageId == Languages.Arabic ? x.AC_DecisionType.Arabic_Name : x.AC_DecisionType.Name,
                    ModifiedBy = x.ModifiedBy,
                    ModificationDate = x.ModificationDate,
                    ModificationDateHijri = x.ModificationDateHijri,
                    CreatedByName = LanguageId == Languages.Arabic ? x.CreatedUser.Arabic_Name : x.CreatedUser.Name,
                    ModifiedByName = LanguageId == Languages.Arabic ? x.ModifiedUser.Arabic_Name : x.ModifiedUser.Name,
                    LocationCode = x.LocationCode,
                    DecisionLocations = x.DecisionLocations.Select(s => new DecisionLocationModel
                    {
                        DecisionCode = s.DecisionCode,
                        LocationCode = s.LocationCode,
                        LocationName = LanguageId == Languages.Arabic ? s.Location.Arabic_Name : s.Location.Name,
                    }).ToList()
                })
                .Single();
        }

        /// <summary>
        /// The entity's DecisionCode is read after SaveChanges, once EF has written back any key
        /// the store generated.
        /// </summary>
        public int Add(DecisionModel model)
        {
            var entity = Mapper.Map<DecisionModel, AC_Decision>(model);
            dbContext.AC_Decision.Add(entity);
            OperationResult = dbContext.SaveChanges();
            return entity.DecisionCode;
        }

        public void Edit(DecisionModel model)
        {
            var entity = dbContext.AC_Decision
                .Include(p => p.AC_DecisionAuthority)
                .Include(p => p.AC_DecisionFile)
                .Include(p => p.DecisionLocations)
                .Single(p => p.DecisionCode == model.DecisionCode);
            // Copies onto the tracked entity each model value whose property name matches an
            // entity property.
            dbContext.Entry(entity).CurrentValues.SetValues(model);
           
            // All link rows for the decision are removed and none are added here;
            // AddTransactionAgain adds the model's links afterwards.
            dbContext.AC_DecisionAuthority.RemoveRange(dbContext.AC_DecisionAuthority.Where(p => p.DecisionCode == model.DecisionCode));
            dbContext.AC_DecisionFile.RemoveRange(dbContext.AC_DecisionFile.Where(p => p.DecisionCode == model.DecisionCode));
            dbContext.AC_DecisionLocation.RemoveRange(dbContext.AC_DecisionLocation.Where(p => p.DecisionCode == model.DecisionCode));
            
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // When SaveChanges changes no rows, OperationResult is set to 1 instead of being left
            // at 0.
            if(OperationResult==0)
                OperationResult = 1;
        }

        /// <summary>
        /// Appends every authority, file and location in the model to the loaded decision's
        /// collections. It does not remove existing links and does not check for duplicates.
        /// </summary>
        public void AddTransactionAgain(DecisionModel model)
        {
            var decision = dbContext.AC_Decision
                .Include(p => p.AC_DecisionAuthority)
                .Include(p => p.AC_DecisionFile)
                .Include(p => p.DecisionLocations)
                .Single(p => p.DecisionCode == model.DecisionCode);

            foreach (var item in model.DecisionAuthorities)
            {
                var entity = Mapper.Map<DecisionAuthorityModel, AC_DecisionAuthority>(item);
                decision.AC_DecisionAuthority.Add(entity);
            }
            foreach (var item in model.DecisionFiles)
            {
                var entity = Mapper.Map<DecisionFileModel, AC_DecisionFile>(item);
                decision.AC_DecisionFile.Add(entity);
            }
            foreach(var item in model.DecisionLocations)
            {
                var entity = Mapper.Map<DecisionLocationModel, AC_DecisionLocation>(item);
                decision.DecisionLocations.Add(entity);
            }
            // Adding to tracked collections is found by this scan and saved in one SaveChanges
            // call.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
                OperationResult = 1;
        }
        /// <summary>
        /// Link rows are marked for removal before the decision itself, and all of them are deleted
        /// in one SaveChanges call.
        /// </summary>
        public void Delete(int id)
        {
            var decision = dbContext.AC_Decision.Single(p => p.DecisionCode == id);
            dbContext.AC_DecisionAuthority.RemoveRange(dbContext.AC_DecisionAuthority.Where(p => p.DecisionCode == decision.DecisionCode));
            dbContext.AC_DecisionFile.RemoveRange(dbContext.AC_DecisionFile.Where(p => p.DecisionCode == decision.DecisionCode));
            dbContext.AC_DecisionLocation.RemoveRange(dbContext.AC_DecisionLocation.Where(p => p.DecisionCode == decision.DecisionCode));
            dbContext.AC_Decision.Remove(decision);
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Reads the serials for this decision type, year and location, takes the last one
        /// returned, and adds one. When none exists, Convert.ToInt16 of null gives 0 and the result
        /// is "001"; a last serial of 12 gives "013". A stored serial that is not a number makes
        /// Convert.ToInt16 throw.
        /// </summary>
        public string GetNextDecisionSerial(int decisionTypeCode, byte decisionYear, int locationCode)
        {
            var serials = dbContext.AC_Decision
                .Where(x => x.DecisionTypeCode == decisionTypeCode)
                .Where(x => x.DecisionYear == decisionYear)
                .Where(x => x.LocationCode == locationCode)
                .Where(x => x.DecisionSerial != null)
                .Select(p => p.DecisionSerial)
                .ToList()
                .LastOrDefault();
            // The "000" format pads the number to three digits, so 7 becomes "007".
            return (Convert.ToInt16(serials) + 1).ToString("000");
        }

        /// <summary>
        /// True when another decision with the same type, year, serial and location exists. A
        /// decision being edited is skipped through its own code, so it does not clash with its own
        /// serial.
        /// </summary>
        public bool IsDecisionSerialExist(DecisionModel decisionModel)
        {
            return dbContext.AC_Decision
                .Where(p=>p.DecisionCode != decisionModel.DecisionCode)
                .Where(p=>p.DecisionTypeCode == decisionModel.DecisionTypeCode)
                .Where(p=>p.DecisionYear == decisionModel.DecisionYear)
                .Where(p=>p.DecisionSerial == decisionModel.DecisionSerial)
                .Where(p=>p.LocationCode == decisionModel.LocationCode)
                .Any();
        }

        /// <summary>
        /// Returns only the code, serial, date, subject and type name, and throws unless exactly
        /// one decision matches.
        /// </summary>
        public DecisionModel GetDecisionMinDetail(int id)
        {
            return dbContext.AC_Decision
                .Where(p => p.DecisionCode == id)
                .Select(p=>new DecisionModel
                {
                    DecisionCode = p.DecisionCode,
                    DecisionSerial = p.DecisionSerial,
                    DecisionDate = p.DecisionDate,
                    Subject = p.Subject,
                    DecisionTypeName = LanguageId == Languages.Arabic ? p.AC_DecisionType.Arabic_Name : p.AC_DecisionType.Name,
                })
                .Single();
        }

        /// <summary>
        /// Builds one entry for each location in userLocations that exists in the database, and
        /// marks it selected when the decision is linked to it. With a null decisionCode no link
        /// rows match, so nothing is selected and DecisionCode is set to 0.
        /// </summary>
        public List<DecisionLocationModel> GetDecisionLocations(int? decisionCode, IEnumerable<byte> userLocations)
        {
            // Both lists are loaded into memory so the loop below runs no further queries.
            var userLocationsEntities = dbContext.Locations.Where(p => userLocations.Contains(p.LocationCode)).ToList();
            var decisionLocations = dbContext.AC_DecisionLocation.Where(p => decisionCode == p.DecisionCode)
                .Select(s => s.LocationCode).ToList();

            var lstModel = new List<DecisionLocationModel>();
            foreach (var location in userLocationsEntities)
            {
                lstModel.Add(new DecisionLocationModel
                {
                    LocationCode = location.LocationCode,
                    LocationName = LanguageId == Languages.Arabic ? location.Arabic_Name : location.Name,
                    DecisionCode = decisionCode??0,
                    IsSelected = decisionLocations.Any(p => p == location.LocationCode),
                });
            }
            return lstModel;
        }

        /// <summary>
        /// Lists every authority in the given locations, whether those locations are selected or
        /// not, and marks each one the decision is already linked to. A null or empty location list
        /// gives an empty result.
        /// </summary>
        public List<DecisionAuthorityModel> GetDecisionAuthorities(int? decisionCode, List<DecisionLocationModel> lstLocations)
        {
            var lstModel = new List<DecisionAuthorityModel>();
            if (lstLocations != null && lstLocations.Any())
            {
                var locations = lstLocations.Select(s => s.LocationCode).ToList();
                var authorities = dbContext.AC_Authority.Where(p => locations.Contains(p.LocationCode)).ToList();
                var decisionAuthorities = dbContext.AC_DecisionAuthority
                    .Where(p => decisionCode == p.DecisionCode)
                    .Select(s => s.AuthorityCode)
                    .ToList();
                foreach (var authority in authorities)
                {
                    lstModel.Add(new DecisionAuthorityModel
                    {
                        AuthorityCode = authority.AuthorityCode,
                        AuthoritySerial = authority.AuthoritySerial,
                        AuthorityName = LanguageId == Languages.Arabic ? authority.Arabic_Name : authority.Name,
                        DecisionCode = decisionCode??0,
                        IsSelected = decisionAuthorities.Any(p => p == authority.AuthorityCode),
                    });
                }
            }
            
            return lstModel;
        }

        /// <summary>
        /// Unlike GetById, this loads the authority and location links as well as the files before
        /// mapping.
        /// </summary>
        public DecisionModel GetDecisionForLog(int id)
        {
            var model = dbContext.AC_Decision
                .Include(p => p.AC_DecisionFile)
                .Include(p => p.AC_DecisionAuthority)
                .Include(p => p.DecisionLocations)
                .Single(p => p.DecisionCode == id);
            return Mapper.Map<AC_Decision, DecisionModel>(model);
        }

        /// <summary>
        /// Loads the whole decision table with no filter before mapping it to models.
        /// </summary>
        public List<DecisionModel> GetAll()
        {
            return Mapper.Map<List<AC_Decision>, List<DecisionModel>>(dbContext.AC_Decision.ToList());
        }
    }
}
