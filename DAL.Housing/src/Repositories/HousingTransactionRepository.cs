/*
 * Reads HousingTransaction rows and stages changes to them and to the room occupancy counts in
 * StaffRooms. Add, Edit, Remove and ChangeRoomCapacity only change the context; the database sees
 * those changes when SaveChanges runs on it, for example through HousingUoW.Commit on the same
 * context. AddWithIdentity, by contrast, saves at once.
 */
using System;
using BLL.Housing.Repositories;
using Models.Base;
using System.Collections.Generic;
using AutoMapper;
using Models.Housing;
using System.Linq;
using System.Data.Entity;

namespace DAL.Housing.Repositories
{
    public partial class HousingTransactionRepository : IHousingTransactionRepository
    {
        readonly HousingEntities _context;

        public HousingTransactionRepository(HousingEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// First tries an inner join with Employees to get the section code. If that yields
        /// nothing, it looks for the same serial with EmployeeCode 0 and takes the stored names,
        /// leaving SectionCode empty. A serial whose employee code is null, or matches no employee,
        /// returns null. The joined result leaves Name and Arabic_Name unset.
        /// </summary>
        public HousingTransactionModel GetById(int id, Languages languageId)
        {
            HousingTransactionModel obj = (from p in _context.HousingTransaction
                                           join emp in _context.Employees on p.EmployeeCode equals emp.EmployeeCode
                                           where p.Serial == id
                                           select new HousingTransactionModel()
                                           {
                                               EmployeeCode = p.EmployeeCode,
                                               SectionCode = emp.SectionCode,
                                               Serial = p.Serial,
                                               RoomNumber = p.RoomNumber,
                                               HousingDate = p.HousingDate,
                                               Position = p.Position,
                                               BuildingCode = p.BuildingCode,
                                               HousingTypeCode = p.HousingTypeCode
                                           }).FirstOrDefault();


            if (obj == null)//record not found find one without employee
            {
                obj = _context.HousingTransaction.Where(p => p.Serial == id && p.EmployeeCode==0)
                    .Select(p => new HousingTransactionModel()
                    {
                        EmployeeCode = p.EmployeeCode,
                        SectionCode = "",
                        Serial = p.Serial,
                        RoomNumber = p.RoomNumber,
                        HousingDate = p.HousingDate,
                        Position = p.Position,
                        BuildingCode = p.BuildingCode,
                        HousingTypeCode = p.HousingTypeCode,
                        Arabic_Name = p.Arabic_Name,
                        Name = p.Name
                    }).FirstOrDefault();
            }

            return obj;
        }

        public void Add(HousingTransactionModel entityModel)
        {
            var entity = Mapper.Map<HousingTransactionModel, HousingTransaction>(entityModel);
            _context.HousingTransaction.Add(entity);
        }

        /// <summary>
        /// SetValues copies the model's properties whose names match entity properties onto the
        /// tracked entity and marks the changed ones modified. An unknown Serial makes Find return
        /// null, and then Entry throws.
        /// </summary>
        public void Edit(HousingTransactionModel entityModel)
        {
            var entity = _context.HousingTransaction.Find(entityModel.Serial);
            _context.Entry(entity).CurrentValues.SetValues(entityModel);
        }

        /// <summary>
        /// Find returns null for an unknown id, and Remove rejects that null with an exception.
        /// </summary>
        public void Remove(int id)
        {
            var entity = _context.HousingTransaction.Find(id);
            _context.HousingTransaction.Remove(entity);
        }

        /// <summary>
        /// Single throws unless exactly one room matches. Nulls count as zero: Capacity 4 and
        /// ActualCapacity 3 give 1, and the result goes negative if ActualCapacity exceeds
        /// Capacity.
        /// </summary>
        public int GetAvailablePlacesOfRoom(string roomNumber)
        {
            var room = _context.StaffRooms.Single(p => p.RoomNumber == roomNumber);
            return room.Capacity.GetValueOrDefault() - room.ActualCapacity.GetValueOrDefault();
        }

        /// <summary>
        /// Excludes the given serial so that a record being edited is not counted against itself.
        /// Code 0 never matches, so employee-less rows never conflict.
        /// </summary>
        public bool IsEmployeeAssignedToRoom(int? serial,int employeeCode)
        {
            return _context.HousingTransaction.Any(p => p.Serial != serial && p.EmployeeCode == employeeCode && p.EmployeeCode != 0);
        }

        /// <summary>
        /// changeAmount may be negative, and the sum is cast to byte, so 0 with -1 gives 255 unless
        /// checked arithmetic is on. The state is set explicitly because change detection is off.
        /// </summary>
        public void ChangeRoomCapacity(string roomNumber,int changeAmount)
        {
            var room = _context.StaffRooms.Single(p=>p.RoomNumber == roomNumber);
            room.ActualCapacity = (byte)(room.ActualCapacity.GetValueOrDefault()+ changeAmount);
            _context.Entry(room).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Saves at once, including any other pending changes in the context, then copies the
        /// Serial that EF set on the entity back to the model. Returns the affected row count, not
        /// the serial.
        /// </summary>
        public int AddWithIdentity(HousingTransactionModel entityModel)
        {
            var entity = Mapper.Map<HousingTransactionModel, HousingTransaction>(entityModel);
            _context.HousingTransaction.Add(entity);
            var returnValue = _context.SaveChanges();
            entityModel.Serial = entity.Serial;
            return returnValue;
        }
    }
}
