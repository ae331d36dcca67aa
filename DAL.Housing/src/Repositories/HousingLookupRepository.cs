/*
 * Reads housing lookup lists (housing types, buildings, staff rooms and room types) from the
 * HousingEntities context and returns them as model collections. The plain getters load whole
 * tables with ToList and convert entities through the static AutoMapper Mapper, so the matching
 * mappings must be configured before they run. The code-labelled variants build models inside the
 * query instead, prefixing Name and Arabic_Name with the code and " - ", so code "A" with name
 * "North" becomes "A - North". Every method materializes its results before returning.
 */
using AutoMapper;
using BLL.Housing.Repositories;
using Models.Housing;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Housing.Repositories
{
    public class HousingLookupRepository : IHousingLookupRepository
    {
        private readonly HousingEntities _context;

        public HousingLookupRepository(HousingEntities context)
        {
            _context = context;
        }

        public IEnumerable<HousingTypeModel> GetHousingTypes()
        {
            return Mapper.Map<IEnumerable<HousingTypes>, IEnumerable<HousingTypeModel>>(_context.HousingTypes.ToList());
        }

        public IEnumerable<HousingTypeModel> GetHousingTypesWithCode() {
            return _context.HousingTypes.Select(s => new HousingTypeModel() { HousingTypeCode = s.HousingTypeCode, Name = s.HousingTypeCode + " - " + s.Name, Arabic_Name = s.HousingTypeCode + " - " + s.Arabic_Name }).ToList();
        }

        public IEnumerable<HousingBuildingModel> GetHousingBuildings()
        {
            return Mapper.Map<IEnumerable<HousingBuildings>, IEnumerable<HousingBuildingModel>>(_context.HousingBuildings.ToList());
        }

        public IEnumerable<HousingBuildingModel> GetHousingBuildingswithCodes() {
            return _context.HousingBuildings.Select(s => new HousingBuildingModel() { BuildingCode = s.BuildingCode, Name = s.BuildingCode + " - " + s.Name, Arabic_Name = s.BuildingCode + " - " + s.Arabic_Name }).ToList();
        }


        public IEnumerable<StaffRoomModel> GetStaffRooms(string buildingCode, string roomNumber)
        {
            // A null or empty argument disables its filter, so passing both empty returns every
            // room, while passing only buildingCode returns all rooms in that building.
            return Mapper.Map<IEnumerable<StaffRooms>, IEnumerable<StaffRoomModel>>(_context.StaffRooms.Where(p => string.IsNullOrEmpty(buildingCode) || p.BuildingCode == buildingCode)
                .Where(p => string.IsNullOrEmpty(roomNumber) || p.RoomNumber == roomNumber).ToList());
        }

        public IEnumerable<StaffRoomModel> GetStaffRoomsWithCode()
        {
            // Only RoomNumber is filled in, so the other model properties keep their defaults.
            return _context.StaffRooms.Select(s => new StaffRoomModel() { RoomNumber = s.RoomNumber}).ToList();
        }

        public IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypes(string buildingCode, string roomNumber)
        {
            return _context.StaffRoomsTypes.Select(s => new StaffRoomsTypesModel() { RoomTypeCode = s.RoomTypeCode, Name = s.RoomTypeCode + " - " + s.Name, Arabic_Name = s.RoomTypeCode + " - " + s.Arabic_Name }).ToList();
        }

        public IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypesWithCode()
        {
            return _context.StaffRoomsTypes.Select(s => new StaffRoomsTypesModel() { RoomTypeCode = s.RoomTypeCode,Name = s.RoomTypeCode + " - " + s.Name, Arabic_Name = s.RoomTypeCode + " - " + s.Arabic_Name }).ToList();
        }
    }
}
