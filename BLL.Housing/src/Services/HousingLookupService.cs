/*
 * Serves housing lookup lists by forwarding each request unchanged to the injected
 * IHousingLookupRepository. It holds no state besides that repository and adds no filtering,
 * caching or error handling of its own. Methods with a WithCode or WithCodes suffix map onto the
 * repository's matching variants, whose names differ slightly in plural and casing.
 */
using System.Collections.Generic;
using BLL.Housing.Repositories;
using Models.Housing;

namespace BLL.Housing.Services
{
    public class HousingLookupService : IHousingLookupService
    {
        /// <summary>
        /// Set once by the constructor, and every method reads from it.
        /// </summary>
        private readonly IHousingLookupRepository _repository;

        public HousingLookupService(IHousingLookupRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<HousingTypeModel> GetHousingTypes()
        {
            return _repository.GetHousingTypes();
        }
        /// <summary>
        /// This name is plural, but it forwards to the singular GetHousingTypesWithCode on the
        /// repository.
        /// </summary>
        public IEnumerable<HousingTypeModel> GetHousingTypesWithCodes()
        {
            return _repository.GetHousingTypesWithCode();
        }
        public IEnumerable<HousingBuildingModel> GetHousingBuildings()
        {
            return _repository.GetHousingBuildings();
        }
        public IEnumerable<HousingBuildingModel> GetHousingBuildingsWithCodes()
        {
            return _repository.GetHousingBuildingswithCodes();
        }
        /// <summary>
        /// Both filters default to null and are forwarded as given, so this class never interprets
        /// them.
        /// </summary>
        public IEnumerable<StaffRoomModel> GetStaffRooms(string buildingCode = null, string roomNumber = null)
        {
            return _repository.GetStaffRooms(buildingCode, roomNumber);
        }

        public IEnumerable<StaffRoomModel> GetStaffRoomsWithCode()
        {
            return _repository.GetStaffRoomsWithCode();
        }

        /// <summary>
        /// Same pass-through as GetStaffRooms. Omitted filters reach the repository as null.
        /// </summary>
        public IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypes(string buildingCode = null, string roomNumber = null)
        {
            return _repository.GetStaffRoomsTypes(buildingCode, roomNumber);
        }

        public IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypesWithCode()
        {
            return _repository.GetStaffRoomsTypesWithCode();
        }

    }
}
