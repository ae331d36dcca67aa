/*
 * Gives access to recruit employee rows in the recruitment Entity Framework context: lookups by
 * key or by foreign user code, an existence check, and candidate lists filtered by undeclared
 * positions, both plain and paged. Single-row reads and whole-table reads map entities to
 * RecruitEmployeeModel with the static AutoMapper mapper. The candidate queries instead project
 * straight to the model in the query and choose Arabic or English names by language. Add,
 * AddRange, Edit and Remove only stage changes on the shared context, while AddAndGetId saves at
 * once so that it can return the generated key.
 */
using Models.Base;
using Models.Dashboard;
using DALTATOArchitectureBase.Paging;
using DALTATOWeb.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeRepository : IRecruitEmployeeRepository
    {
        private readonly RecruitmentEntities _context;

        public RecruitEmployeeRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        public Models.Recruitment.RecruitEmployeeModel GetById(int id, Languages languageId)
        {
            // Unlike Find, FirstOrDefault always queries the database and ignores entities the
            // context already holds in memory.
            return AutoMapper.Mapper
                .Map<Rec_RecruitEmployee, Models.Recruitment.RecruitEmployeeModel>(
                    _context.Rec_RecruitEmployee.FirstOrDefault(p => p.RecruitEmployeeCode == id));
        }

        public void Add(Models.Recruitment.RecruitEmployeeModel entityModel)
        {
            var p = AutoMapper.Mapper.Map<Models.Recruitment.RecruitEmployeeModel, Rec_RecruitEmployee>(entityModel);
            _context.Rec_RecruitEmployee.Add(p);
        }

        public void Edit(Models.Recruitment.RecruitEmployeeModel entityModel)
        {
            // Single throws when no row, or more than one row, has the code, so Edit fails before
            // any value is copied.
            var entity = _context.Rec_RecruitEmployee
                .Single(p => p.RecruitEmployeeCode == entityModel.RecruitEmployeeCode);

            // Model properties with matching names overwrite the tracked entity's current values,
            // and the changes stay pending until SaveChanges.
            _context.Entry(entity).CurrentValues.SetValues(entityModel);
        }

        public Models.Recruitment.RecruitEmployeeModel GetRecruitEmployeeByForeignerUser(int foreignerUseCode)
        {
            return AutoMapper.Mapper
                .Map<Rec_RecruitEmployee, Models.Recruitment.RecruitEmployeeModel>(
                    _context.Rec_RecruitEmployee.FirstOrDefault(p => p.ForeignerUserCode == foreignerUseCode));
        }

        /// <summary>
        /// The out value is the SaveChanges count of all entries written on the shared context. The
        /// return value is the key the database assigned to the new row.
        /// </summary>
        public int AddAndGetId(Models.Recruitment.RecruitEmployeeModel entityModel, out int operationResult)
        {
            var p = AutoMapper.Mapper.Map<Models.Recruitment.RecruitEmployeeModel, Rec_RecruitEmployee>(entityModel);
            _context.Rec_RecruitEmployee.Add(p);
             operationResult = _context.SaveChanges();
             return p.RecruitEmployeeCode;
        }

        public bool CheckEmployeeExistByForeignerUser(int foreignerUseCode)
        {
            // Any is translated to an existence test, so no employee row is loaded.
            return _context.Rec_RecruitEmployee
                .Any(p => p.ForeignerUserCode == foreignerUseCode);
        }

        /// <summary>
        /// Names come from the linked ForeignerUser row. The country, city and nationality names
        /// use the Arabic column only when languageId is Arabic, and the Name column for every
        /// other language.
        /// </summary>
        public IEnumerable<Models.Recruitment.RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode)
        {
            // A null or empty positionCode keeps every employee with at least one undeclared
            // position. Otherwise only employees with a row whose PositionCode equals it are kept:
            // "P1" keeps an employee with rows P1 and P2 but drops one with only P2.
            return _context.Rec_RecruitEmployee
                .Where(p => string.IsNullOrEmpty(positionCode) ? p.Rec_RecruitEmployeeUndeclaredPosition.Any() : p.Rec_RecruitEmployeeUndeclaredPosition.Any(x => x.PositionCode == positionCode))
                .Select(p => new Models.Recruitment.RecruitEmployeeModel
                {
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    ForeignerUserCode = p.ForeignerUserCode,
                    Arabic_Name = p.ForeignerUser.Arabic_Name,
                    Name = p.ForeignerUser.Name,
                    GenderCode = p.GenderCode,
                    CountryName = languageId == Languages.Arabic ? p.Country.Arabic_Name : p.Country.Name,
                    CityName = languageId == Languages.Arabic ? p.City.Arabic_Name : p.City.Name,
                    NationalityName = languageId == Languages.Arabic ? p.Nationality.Arabic_Name : p.Nationality.Name
                })
                .ToList();
        }

        public PagingResult<Models.Recruitment.RecruitEmployeeModel> CandidatesUndeclaredPosition(Languages languageId, string positionCode, PagingRequest pagingRequest)
        {
            // Uses the same filter and projection as the list overload, but hands the projected
            // query to ToPagingResult instead of materializing it.
            return _context.Rec_RecruitEmployee
                .Where(p => string.IsNullOrEmpty(positionCode) ? p.Rec_RecruitEmployeeUndeclaredPosition.Any() : p.Rec_RecruitEmployeeUndeclaredPosition.Any(x=>x.PositionCode== positionCode))
                .Select(p => new Models.Recruitment.RecruitEmployeeModel
                {
                    RecruitEmployeeCode = p.RecruitEmployeeCode,
                    ForeignerUserCode = p.ForeignerUserCode,
                    Arabic_Name = p.ForeignerUser.Arabic_Name,
                    Name = p.ForeignerUser.Name,
                    GenderCode = p.GenderCode,
                    CountryName = languageId == Languages.Arabic ? p.Country.Arabic_Name : p.Country.Name,
                    CityName = languageId == Languages.Arabic ? p.City.Arabic_Name : p.City.Name,
                    NationalityName = languageId == Languages.Arabic ? p.Nationality.Arabic_Name : p.Nationality.Name
                })
                .ToPagingResult(pagingRequest);
        }

        public IEnumerable<Models.Recruitment.RecruitEmployeeModel> GetAll(Languages languageId)
        {
            return AutoMapper.Mapper.Map<IEnumerable<Rec_RecruitEmployee>, IEnumerable<Models.Recruitment.RecruitEmployeeModel>>(_context.Rec_RecruitEmployee.ToList());
        }

        public PagingResult<Models.Recruitment.RecruitEmployeeModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            // Paging runs on the entity set, and the paged result is then mapped as a whole to the
            // model type.
            return AutoMapper.Mapper.Map<PagingResult<Rec_RecruitEmployee>, PagingResult<Models.Recruitment.RecruitEmployeeModel>>(_context.Rec_RecruitEmployee.ToPagingResult(pagingRequest));
        }

        public void AddRange(IEnumerable<Models.Recruitment.RecruitEmployeeModel> entitiesModels)
        {
            _context.Rec_RecruitEmployee.AddRange(AutoMapper.Mapper.Map<IEnumerable<Models.Recruitment.RecruitEmployeeModel>, IEnumerable<Rec_RecruitEmployee>>(entitiesModels));
        }

        public void Remove(int id)
        {
            // A missing id makes Find return null and Remove throw. A found row is only marked
            // deleted.
            _context.Rec_RecruitEmployee.Remove(_context.Rec_RecruitEmployee.Find(id));
        }
    }
}
