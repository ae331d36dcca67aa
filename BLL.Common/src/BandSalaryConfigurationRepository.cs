/*
 * Reads and writes the ShowInAssignmentRequest flag on band rows in the Basis table. GetAll reads
 * through the Entity Framework context, which the constructor creates and Dispose releases. Edit
 * writes the flags with raw SQL over its own SqlConnection and reports success as a bool instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using Dapper;
using System.Text;
using System.Data.SqlClient;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Common
{
    public class BandSalaryConfigurationRepository : BaseRepository
    {
        private bool disposed;
        private readonly CommonEntities dbContext;

        /// <summary>
        /// Intialize BandSalaryConfigurationRepository .
        /// </summary>
        public BandSalaryConfigurationRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Dispose function.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes a second call skip the context. The flag is set even when
            // disposing is false.
            if (!disposed)
                if (disposing)
                    dbContext.Dispose();
            disposed = true;
        }

        /// <summary>
        /// Dispose function.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get All.
        /// </summary>
        public List<BasisModel> GetAll(int? systemEffect)
        {
            // WhereIf receives the SystemEffect filter together with "systemEffect != null" as its
            // switch.
            var bandLst = (from p in dbContext.Basis.WhereIf(systemEffect != null,p => p.SystemEffect == systemEffect)
                select new BasisModel()
                {
                    BandCode = p.BandCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                    ShowInAssignmentRequest = p.ShowInAssignmentRequest,
                }).ToList();
            return bandLst;
        }

        /// <summary>
        /// Edit BandSalaryConfiguration.
        /// </summary>
        public bool Edit(List<BasisModel> basisModels)
        {
            // The input is split by flag into two lists of band codes. For example, codes 3 and 5
            // shown and code 7 hidden become "3,5" and "7" in the IN lists.
            var showInBandLst = basisModels.Where(p => p.ShowInAssignmentRequest)
                .Select(p => p.BandCode);
            var hideFromBandLst = basisModels.Where(p => !p.ShowInAssignmentRequest)
                .Select(p => p.BandCode);

            string showsql = string.Join(",", showInBandLst);
            string hidesql = string.Join(",", hideFromBandLst);
            try
            {
                using (IDbConnection oIDBConnection = new SqlConnection(ConnectionString))
                {
                    var sql = new StringBuilder();
                    // A group with no codes adds no statement, because "in()" would not parse. An
                    // empty input list therefore sends empty batch text.
                    if (!string.IsNullOrEmpty(showsql))
                    {
                        sql.AppendLine("update [Basis] set ShowInAssignmentRequest=1 where BandCode in(" + showsql + ")");
                    }
                    if (!string.IsNullOrEmpty(hidesql))
                    {
                        sql.AppendLine("update [Basis] set ShowInAssignmentRequest=0 where BandCode in(" + hidesql + ")");
                    }
                    oIDBConnection.Execute(sql.ToString());
                }
            }
            catch (Exception)
            {
                // Any failure, whether in connecting or in the SQL, comes back as false.
                return false;
            }
            return true;
        }
    }
}
