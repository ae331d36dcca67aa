using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Models.Base;
using Models.Housing;

namespace DAL.Housing.Repositories
{
    /// <summary>
    /// The listing and search half of HousingTransactionRepository: each transaction with the
    /// display names of its employee, position, housing type and building in the given language.
    /// </summary>
    public partial class HousingTransactionRepository
    {
        public IEnumerable<HousingTransactionModel> GetAll(Languages languageId)
        {
            return Query(languageId).ToList();
        }

        public IEnumerable<HousingTransactionModel> GetAll(HousingTransactionModel search, Languages languageId)
        {
            return Search(search, languageId).ToList();
        }

        public HousingTransactionModel GetById(HousingTransactionModel search, Languages languageId)
        {
            return Search(search, languageId).FirstOrDefault();
        }

        public void AddRange(IEnumerable<HousingTransactionModel> entitiesModels)
        {
            _context.HousingTransaction.AddRange(Mapper.Map<IEnumerable<HousingTransactionModel>, IEnumerable<HousingTransaction>>(entitiesModels));
        }

        public void RemoveRange(IEnumerable<HousingTransactionModel> entitiesModels)
        {
            foreach (var entityModel in entitiesModels)
                Remove(entityModel.Serial.GetValueOrDefault());
        }

        private IQueryable<HousingTransactionModel> Search(HousingTransactionModel search, Languages languageId)
        {
            // Only the criteria that are set filter the list.
            return Query(languageId).Where(p => (search.Serial == null || p.Serial == search.Serial)
                && (search.EmployeeCode == null || p.EmployeeCode == search.EmployeeCode)
                && (search.HousingTypeCode == null || p.HousingTypeCode == search.HousingTypeCode)
                && (string.IsNullOrEmpty(search.BuildingCode) || p.BuildingCode == search.BuildingCode)
                && (string.IsNullOrEmpty(search.RoomNumber) || p.RoomNumber == search.RoomNumber));
        }

        private IQueryable<HousingTransactionModel> Query(Languages languageId)
        {
            var arabic = languageId == Languages.Arabic;
            // Rows with EmployeeCode 0 have no employee: their own Name and Arabic_Name are shown.
            return from p in _context.HousingTransaction
                   join e in _context.Employees on p.EmployeeCode equals e.EmployeeCode into employees
                   from emp in employees.DefaultIfEmpty()
                   join ps in _context.Positions on p.Position equals ps.PositionCode into positions
                   from position in positions.DefaultIfEmpty()
                   join t in _context.HousingTypes on p.HousingTypeCode equals t.HousingTypeCode into types
                   from type in types.DefaultIfEmpty()
                   join b in _context.HousingBuildings on p.BuildingCode equals b.BuildingCode into buildings
                   from building in buildings.DefaultIfEmpty()
                   orderby p.Serial
                   select new HousingTransactionModel
                   {
                       Serial = p.Serial,
                       EmployeeCode = p.EmployeeCode,
                       SectionCode = emp.SectionCode,
                       RoomNumber = p.RoomNumber,
                       HousingDate = p.HousingDate,
                       Position = p.Position,
                       BuildingCode = p.BuildingCode,
                       HousingTypeCode = p.HousingTypeCode,
                       Name = p.Name,
                       Arabic_Name = p.Arabic_Name,
                       EmployeeName = p.EmployeeCode == 0 ? (arabic ? p.Arabic_Name : p.Name) : (arabic ? emp.Arabic_Name : emp.Name),
                       PositionName = arabic ? position.Arabic_Name : position.Name,
                       HousingTypeName = arabic ? type.Arabic_Name : type.Name,
                       BuildingName = arabic ? building.Arabic_Name : building.Name
                   };
        }
    }
}
