/*
 * Coordinates housing transactions, each linking an EmployeeCode to a RoomNumber, between the
 * transaction repository and the unit of work. Reads forward directly to the repository. Save and
 * Remove adjust room counts through ChangeRoomCapacity before writing the transaction. They report
 * the outcome through OperationResult: -2 when the employee is already assigned, -1 when the
 * target room has no places left, and otherwise the value from Commit or AddWithIdentity.
 */
using System.Collections.Generic;
using BLL.Housing.Repositories;
using Models.Base;
using Models.Housing;

namespace BLL.Housing.Services
{
    public class HousingTransactionService : IHousingTransactionService
    {
        private readonly IHousingUoW _unitOfWork;
        private readonly IHousingTransactionRepository _repository;

        /// <summary>
        /// This value starts at 0 and is overwritten by every Save and Remove call, so callers read
        /// it right after the call.
        /// </summary>
        public int OperationResult { get; set; }

        public HousingTransactionService(IHousingUoW unitOfWork, IHousingTransactionRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public HousingTransactionModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<HousingTransactionModel> GetAll(HousingTransactionModel search, Languages languageId)
        {
            return _repository.GetAll(search, languageId);
        }

        public IEnumerable<HousingTransactionModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        public void Save(HousingTransactionModel entity)
        {
            // This check runs first for both new and edited transactions, and a null EmployeeCode
            // is checked as 0. A rejection returns before any repository write.
            if (_repository.IsEmployeeAssignedToRoom(entity.Serial, entity.EmployeeCode.GetValueOrDefault()))
            {
                OperationResult = -2;
                return;
            }
            if (entity.Serial != null)
            {
                // Loaded only to learn which room the transaction held before the edit; just its
                // RoomNumber is read.
                var oldTransaction = _repository.GetById((int)entity.Serial, Languages.Arabic);
                // Counts change only when the room changes. An edit that keeps the same room skips
                // the availability check entirely.
                if (oldTransaction.RoomNumber != entity.RoomNumber)
                {
                    if (_repository.GetAvailablePlacesOfRoom(entity.RoomNumber) == 0)
                    {
                        OperationResult = -1;
                        return;
                    }
                    // Example: moving a transaction from room A to room B calls +1 on B and -1 on
                    // A, so A regains the place that B loses.
                    _repository.ChangeRoomCapacity(entity.RoomNumber, 1);
                    _repository.ChangeRoomCapacity(oldTransaction.RoomNumber, -1);
                }
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                if (_repository.GetAvailablePlacesOfRoom(entity.RoomNumber) == 0)
                {
                    OperationResult = -1;
                    return;
                }
                _repository.ChangeRoomCapacity(entity.RoomNumber, 1);
                // On the add path OperationResult is whatever AddWithIdentity returns. This branch
                // makes no Commit call.
                OperationResult = _repository.AddWithIdentity(entity);
            }
        }

        public void Remove(int id)
        {
            // The transaction is read first so its room can be given -1 before the row is removed
            // and committed.
            var transaction = _repository.GetById(id, Languages.Arabic);
            _repository.ChangeRoomCapacity(transaction.RoomNumber, -1);
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        public int GetNumberOfAvailablePlacesOfRoom(string roomNumber)
        {
            return _repository.GetAvailablePlacesOfRoom(roomNumber);
        }

        public HousingTransactionModel GetById(HousingTransactionModel search, Languages languageId)
        {
            return _repository.GetById(search, languageId);
        }
    }
}
