/*
 * Disposable generic contract to list, fetch, add, edit and delete items keyed by TK.
 */
using System;
using System.Collections.Generic;

namespace NotificationServiceBLL
{
    public interface IRepository<T, TK> : IDisposable
    {
        List<T> GetAll();
        T GetById(TK id);
        /// <summary>
        /// Add hands back a TK value.
        /// </summary>
        TK Add(T model);
        void Edit(T model);
        void Delete(TK id);
    }
}
