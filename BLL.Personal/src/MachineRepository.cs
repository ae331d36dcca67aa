/*
 * Gives read and write access to machine records through an Entity Framework context that each
 * instance creates and releases in Dispose. Models map to and from entities with AutoMapper, and
 * each write method saves at once and stores the SaveChanges row count in OperationResult.
 * GetById, Edit and Delete look up the machine with Single, so a missing code throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Personal;
using Models.Attendance;
using Models.Base;

namespace BLL.Personal
{
    public class MachineRepository:BaseRepository,IRepository<MachineModel,int>
    {
        private readonly PersonalEntities _dbContext;

        private bool _disposed = false;
        public MachineRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new PersonalEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._dbContext.Dispose();
                }
            }

            this._disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        public List<MachineModel> GetAll()
        {
            return Mapper.Map<List<Machine>, List<MachineModel>>(_dbContext.Machines.ToList());
        }
        public MachineModel GetById(int id)
            {
                return Mapper.Map<Machine, MachineModel>(_dbContext.Machines.Single(p => p.MachineCode == id));
            }

            public int Add(MachineModel model)
            {
                var objMachine = Mapper.Map<MachineModel, Machine>(model);
                _dbContext.Machines.Add(objMachine);
                OperationResult = _dbContext.SaveChanges();
                // The code is read after SaveChanges, so a key filled in by the store during the
                // save is present in the returned value.
                return objMachine.MachineCode;
            }

            public void Edit(MachineModel model)
            {
                var currentMachine = _dbContext.Machines.Single(p => p.MachineCode == model.MachineCode);
                // Values are copied onto the tracked entity and it is marked Modified, so the save
                // writes the whole row.
                _dbContext.Entry(currentMachine).CurrentValues.SetValues(model);
                _dbContext.Entry(currentMachine).State = System.Data.Entity.EntityState.Modified;
                OperationResult = _dbContext.SaveChanges();
                // A zero row count is reported as 1, so callers see success even when the save
                // wrote no row.
                if (OperationResult == 0)
                {
                    OperationResult = 1;
                }
            }
            public void Delete(int id)
            {
                // The entity is loaded first because Remove needs a tracked instance; an unknown
                // code throws here and nothing is deleted.
                var currentMachine = _dbContext.Machines.Single(p => p.MachineCode == id);
                _dbContext.Machines.Remove(currentMachine);
                OperationResult = _dbContext.SaveChanges();
            }
    }
}
