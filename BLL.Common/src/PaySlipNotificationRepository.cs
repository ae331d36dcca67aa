/*
 * Tracks payslip notification rows by year and period through an Entity Framework context owned by
 * the repository. CheckIsSendNotification asks whether a row exists for a year and period, and Add
 * stores one.
 */
#region

using System;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;

#endregion

namespace BLL.Common
{
    public class PaySlipNotificationRepository : BaseRepository
    {
        #region Fields

        private bool disposed;
        private readonly CommonEntities dbContext;

        #endregion

        #region Constructor

        public PaySlipNotificationRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Dispose

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public bool CheckIsSendNotification(int pYear, int period)
        {
            // True when at least one row has this year and period; Any stops at the first match,
            // so duplicates do not change the result.
            return dbContext.PaySlipNotifications.Where(p => p.PYear == pYear && p.Period == period).Any();
        }

        public void Add(PaySlipNotificationModel model)
        {
            var result = Mapper.Map<PaySlipNotificationModel, PaySlipNotification>(model);
            dbContext.PaySlipNotifications.Add(result);
            // OperationResult gets the SaveChanges count, which is 1 for this single insert. Add
            // does not consult CheckIsSendNotification, so that check is left to the caller.
            OperationResult = dbContext.SaveChanges();
        }
    }  
}
