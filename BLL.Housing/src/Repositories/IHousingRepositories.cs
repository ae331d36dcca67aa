/*
 * Repository contracts for housing data: a read-only lookup source for housing types, buildings,
 * staff rooms and room types, and a transaction repository. The transaction repository extends the
 * generic repository with search-model queries, an insert that returns an int, and per-room place
 * counting.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Housing;

namespace BLL.Housing.Repositories
{
    public interface IHousingLookupRepository
    {
        IEnumerable<HousingTypeModel> GetHousingTypes();
        IEnumerable<HousingTypeModel> GetHousingTypesWithCode();
        IEnumerable<StaffRoomModel> GetStaffRoomsWithCode();
        IEnumerable<HousingBuildingModel> GetHousingBuildings();
        IEnumerable<HousingBuildingModel> GetHousingBuildingswithCodes();
        /// <summary>
        /// HousingLookupService passes both filters straight through, and its defaults are null, so
        /// implementations receive null when a caller omits them.
        /// </summary>
        IEnumerable<StaffRoomModel> GetStaffRooms(string buildingCode, string roomNumber);
        IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypes(string buildingCode, string roomNumber);
        IEnumerable<StaffRoomsTypesModel> GetStaffRoomsTypesWithCode();
    }

    public interface IHousingTransactionRepository : IHousingRepository<HousingTransactionModel, int>
    {
        IEnumerable<HousingTransactionModel> GetAll(HousingTransactionModel search, Languages languageId);

        HousingTransactionModel GetById(HousingTransactionModel search, Languages languageId);
        int AddWithIdentity(HousingTransactionModel entityModel);

        int GetAvailablePlacesOfRoom(string roomNumber);

        /// <summary>
        /// HousingTransactionService passes the transaction's Serial here, which is null for a new
        /// transaction. When the model has no employee code it passes 0.
        /// </summary>
        bool IsEmployeeAssignedToRoom(int? serial, int employeeCode);

        /// <summary>
        /// HousingTransactionService calls this with +1 for the room taking a transaction and -1
        /// for the room giving one up.
        /// </summary>
        void ChangeRoomCapacity(string roomNumber, int changeAmount);
    }
}
