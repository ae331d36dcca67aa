/*
 * Service contracts for housing: a lookup service returning read-only lists, and a transaction
 * service. The lookup service can filter staff rooms and room types by an optional building code
 * and room number. The transaction service adds search-model queries and a room availability count
 * to the generic Save, Remove and OperationResult contract.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Housing;

namespace BLL.Housing.Services
{
    public interface IHousingLookupService
    {
        IEnumerable<HousingTypeModel> GetHousingTypes();
        IEnumerable<HousingBuildingModel> GetHousingBuildings();
        IEnumerable<HousingBuildingModel> GetHousingBuildingsWithCodes();
        IEnumerable<HousingTypeModel> GetHousingTypesWithCodes();
        IEnumerable<StaffRoomModel> GetStaffRoomsWithCode();
        IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypesWithCode();

        IEnumerable<StaffRoomModel> GetStaffRooms(string buildingCode = null, string roomNumber = null);
        IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypes(string buildingCode = null, string roomNumber = null);
    }

    /// <summary>
    /// GetById(int) and GetAll(Languages) come from IHousingService, and this interface overloads
    /// both with search-model forms.
    /// </summary>
    public interface IHousingTransactionService : IHousingService<HousingTransactionModel, int>
    {
        IEnumerable<HousingTransactionModel> GetAll(HousingTransactionModel search, Languages languageId);

        HousingTransactionModel GetById(HousingTransactionModel search, Languages languageId);

        int GetNumberOfAvailablePlacesOfRoom(string roomNumber);
    }
}
