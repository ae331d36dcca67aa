/*
 * Reads and writes mapping codes on five lookup tables through an Entity Framework context that
 * each repository instance creates and owns. GetMappingData picks a table from an
 * EnumMappingTables code and projects its rows into MappingDataModel lists. SaveMappingData takes
 * the same code, finds each edited row by its key, copies the mapping codes back onto it, and
 * commits everything with one SaveChanges call. Numeric keys travel as strings in
 * MappingDataCodeStr and are converted back on save. The context is released by Dispose, so an
 * instance should be disposed after its last call.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

using System.Linq.Expressions;


namespace BLL.Common
{
    public class MappingDataRepository : BaseRepository
    {

        #region FIELD
        private readonly string _connectionString;
        private bool disposed = false;
        /// <summary>
        /// Every query and update in this class uses this one context, so entities marked by the
        /// update helpers stay tracked until SaveChanges runs.
        /// </summary>
        private readonly CommonEntities dbContext;

        #endregion

        #region CTORS
        public MappingDataRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }



        #endregion

        #region OVERRIDE

        protected virtual void Dispose(bool disposing)
        {
            // The flag keeps a second Dispose call from disposing the context again.
            if (!this.disposed)
            {
                // When disposing is false, the managed context is left alone.
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Dispose has already run, so the runtime skips any finalizer for this object.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// An unrecognised table code returns null rather than an empty list, so callers must check
        /// for null.
        /// </summary>
        public List<MappingDataModel> GetMappingData(int srchMappingTableCode)
        {
          
            if (srchMappingTableCode == (int)EnumMappingTables.Jobs)
            {
                return GetAllPositions();
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Sections)
            {
                return GetAllSections();
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Nationalities)
            {
                return GetAllNationalities();
            }
          
            else if (srchMappingTableCode == (int)EnumMappingTables.Cities)
            {
                return GetAllCities();
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Contracts)
            {
                return GetAllContracts();
            }
            else
            {
                return null;
            }
        }


        public List<MappingDataModel> GetAllSections()
        {
            // Sections are keyed by a string code and carry college, program and department
            // mapping codes instead of a single MappingCode.
            return dbContext.Sections.Select(x => new MappingDataModel()
            {
                MappingDataCodeStr = x.SectionCode,
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                CollegeMappingCode=x.CollegeMappingCode,
                ProgramMappingCode=x.ProgramMappingCode,
                DepartmentMappingCode = x.DepartmentMappingCode
            }).ToList();
        }

        public List<MappingDataModel> GetAllPositions()
        {
            // A null MappingCode on a position is read as 0, so unmapped positions show 0 in the
            // model.
            return dbContext.Positions.Select(x => new MappingDataModel()
            {
                MappingDataCodeStr = x.PositionCode,
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                MappingCode = x.MappingCode ?? 0
            }).ToList();
        }

        public List<MappingDataModel> GetAllCities()
        {
            return dbContext.Cities1.Select(x => new MappingDataModel()
            {
                MappingDataCodeStr = x.CityCode.ToString(),
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                MappingCode = x.MappingCode
            }).ToList();
        }

        public List<MappingDataModel> GetAllNationalities()
        {
            return dbContext.Nationalities.Select(x => new MappingDataModel()
            {
                MappingDataCodeStr = x.NationalityCode.ToString(),
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                MappingCode = x.MappingCode
            }).ToList();
        }

        public List<MappingDataModel> GetAllContracts()
        {
            return dbContext.Contracts.Select(x => new MappingDataModel()
            {
                MappingDataCodeStr = x.ContractCode.ToString(),
                Name = x.Name,
                Arabic_Name = x.Arabic_Name,
                MappingCode = x.MappingCode
            }).ToList();
        }


        public void SaveMappingData(List<MappingDataModel> mappingTablesList, int srchMappingTableCode)
        {
            if (srchMappingTableCode == (int)EnumMappingTables.Jobs)
            {
                updatePositions(mappingTablesList);
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Sections)
            {
                updateSections(mappingTablesList);
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Nationalities)
            {
                updateNationalities(mappingTablesList);
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Cities)
            {
                updateCities(mappingTablesList);
            }
            else if (srchMappingTableCode == (int)EnumMappingTables.Contracts)
            {
                updateContracts(mappingTablesList);
            }
            // This call runs even for an unrecognised table code. In that case no helper has
            // marked anything, but the result may still be set to SAVE_MODEL.
            dbContext.SaveChanges();

            // A result that was already set before this call is kept. Only NONE is replaced.
            if (OperationResult == (int)EnumOperationResult.NONE)
            {
                OperationResult = (int)EnumOperationResult.SAVE_MODEL;
            }

        }

        private void updatePositions(List<MappingDataModel> mappingTablesList)
        {
            foreach (var item in mappingTablesList)
            {
                // Single throws when no row or more than one row matches. The exception leaves
                // SaveMappingData before SaveChanges, so nothing from that list is committed.
                var m = dbContext.Positions.Single(p => p.PositionCode == item.MappingDataCodeStr);
                m.MappingCode = item.MappingCode; ;
                // Marking the entry Modified flags every property, so the UPDATE writes all of the
                // row's columns and not only the mapping code.
                dbContext.Entry(m).State = System.Data.Entity.EntityState.Modified;
            }
        }
        private void updateSections(List<MappingDataModel> mappingTablesList)
        {
            foreach (var item in mappingTablesList)
            {
                var m = dbContext.Sections.Single(p => p.SectionCode == item.MappingDataCodeStr);
                // Sections receive all three mapping codes from the model, and each code
                // overwrites what is stored.
                m.CollegeMappingCode =item.CollegeMappingCode;
                m.DepartmentMappingCode = item.DepartmentMappingCode;
                m.ProgramMappingCode = item.ProgramMappingCode;
                dbContext.Entry(m).State = System.Data.Entity.EntityState.Modified;
            }
        }
        private void updateNationalities(List<MappingDataModel> mappingTablesList)
        {
            foreach (var item in mappingTablesList)
            {
                // Nationality keys are bytes. For example, "12" becomes 12, while "300" throws
                // OverflowException and "ab" throws FormatException.
                var code = Convert.ToByte(item.MappingDataCodeStr);
                var m = dbContext.Nationalities.Single(p => p.NationalityCode == code);
                m.MappingCode = item.MappingCode; ;
              
                dbContext.Entry(m).State = System.Data.Entity.EntityState.Modified;
            }
        }
        private void updateCities(List<MappingDataModel> mappingTablesList)
        {
            foreach (var item in mappingTablesList)
            {
                // City keys parse as Int32, matching the ToString in GetAllCities.
                var code = Convert.ToInt32(item.MappingDataCodeStr);
                var m = dbContext.Cities1.Single(p => p.CityCode == code);
                m.MappingCode = item.MappingCode; ;

                dbContext.Entry(m).State = System.Data.Entity.EntityState.Modified;
            }
        }


        private void updateContracts(List<MappingDataModel> mappingTablesList)
        {
            foreach (var item in mappingTablesList)
            {
                // Contract keys are bytes, like nationality keys, so a code outside 0 to 255
                // throws before any lookup.
                var code = Convert.ToByte(item.MappingDataCodeStr);
                var m = dbContext.Contracts.Single(p => p.ContractCode == code);
                m.MappingCode = item.MappingCode; ;

                dbContext.Entry(m).State = System.Data.Entity.EntityState.Modified;
            }
        }
        #endregion
    }
}
