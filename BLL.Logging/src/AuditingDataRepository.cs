/*
 * Turns one audit request, holding an entity's old and/or new object graph, into AuditData rows
 * and saves them through its own logging context; it also reads those rows back for search and
 * detail views. Log picks a walker by audit type. The walkers read each property by reflection:
 * nested IAuditModel objects and lists of them recurse into their own rows, and other values
 * become "name":"value" text. Every row is collected in one list passed by ref and written with a
 * single SaveChanges. GetLogs and GetLog query the same AuditDatas set, and Dispose releases the
 * context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Resources;
using System.Text;
using BLL.Base;
using DAL.Logging;
using Models.Base;
using Models.Logging;
using DALTATOArchitectureBase.Paging;

namespace BLL.Logging
{
    public class AuditingDataRepository : BaseRepository, IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool), so the context is disposed at most once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Owned by this repository: built in the constructor and disposed by Dispose, shared by
        /// the write and read methods.
        /// </summary>
        private readonly LoggingEntities dbContext;

        public AuditingDataRepository(string connectionString, Languages language = Languages.English)
            : base(connectionString, language)
        {
            // Uses the same connection string passed to the base, so logs go to the database the
            // caller names.
            this.dbContext = new LoggingEntities(connectionString);
        }

        /// <summary>
        /// Dispose EntityFrameWorkContext
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is set after this block even when disposing is false, so a later
            // Dispose(true) will not dispose the context.
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// Dispose EntityFrameWorkContext
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization matters only to a derived type with a finalizer, because
            // this class declares none.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region "Public Area"

        /// <summary>
        /// Log Specified Model
        /// </summary>
        /// <param name="model"></param>
        /// <param name="appModuleCode"></param>
        public void Log(AuditDataModel model, int appModuleCode = 0)
        {
            // Any exception from walking the graph or from saving ends the call here without
            // rethrowing, so OperationResult keeps whatever value it had before.
            try
            {
                var lstLogs = new List<AuditData>();
                // Create reads only NewEntity and Delete only OldEntity; every other AuditType,
                // Update included, compares the two and logs nothing unless both are set.
                switch (model.AuditType)
                {
                    case AuditTypes.Create:
                        this.GetCreatedEntities(model, model.NewEntity, ref lstLogs, appModuleCode);
                        break;
                    case AuditTypes.Delete:
                        this.GetDeletedEntities(model, model.OldEntity, ref lstLogs, appModuleCode);
                        break;
                    default:
                        this.GetModifiedEntities(model, model.OldEntity, model.NewEntity, ref lstLogs, appModuleCode);
                        break;
                }

                // When no row was built, for example a Create whose entity has no key value, the
                // context is left alone and OperationResult is not changed.
                if (!lstLogs.Any())
                {
                    return;
                }

                this.dbContext.AuditDatas.AddRange(lstLogs);
                // SaveChanges returns the number of entries written, which is one per row added
                // here.
                this.OperationResult = this.dbContext.SaveChanges();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Log List Of Specified Entities
        /// </summary>
        /// <param name="models"></param>
        public void Log(List<AuditDataModel> models)
        {
            // Copies rows the caller has already built, without reflection; AuditType is stored as
            // the enum's ToString() text, not the single letters the walkers write, and unlike the
            // other overload exceptions reach the caller.
            var lstLogs = models.Select(model => new AuditData()
            {
                UserCode = model.UserCode,
                UserDescription = model.UserDescription,
                UserDescriptionAr = model.UserDescriptionAr,
                MenuCode = model.MenuCode,
                MenuDescription = model.MenuDescription,
                MenuDescriptionAr = model.MenuDescriptionAr,
                Remarks = model.Remarks,
                RemarksAr = model.RemarksAr,
                TimeAccessed = model.LogDate,
                AuditID = Guid.NewGuid(),
                AuditType = model.AuditType.ToString(),
                TableName = model.TableName,
                EntityId = model.EntityId,
                MasterTableName = model.MasterTableName,
                MasterEntityId = model.MasterEntityId,
                NewValue = model.NewValue,
                OldValue = model.OldValue,
                IPAddress = model.IPAddress,
                UserNameWin = model.UserNameWin
            }).ToList();

            // An empty input list skips SaveChanges and leaves OperationResult unchanged.
            if (!lstLogs.Any())
            {
                return;
            }

            this.dbContext.AuditDatas.AddRange(lstLogs);
            this.OperationResult = this.dbContext.SaveChanges();
        }

        #endregion

        #region "Private Area"

        /// <summary>
        /// Create Log Object From Created Entities
        /// </summary>
        /// <param name="model"></param>
        /// <param name="entry"></param>
        /// <param name="lstLogs"></param>
        /// <param name="appModuleCode"></param>
        private void GetCreatedEntities(AuditDataModel model, IAuditModel entry, ref List<AuditData> lstLogs, int appModuleCode)
        {
            // A missing entity adds nothing; recursive calls also depend on this for null
            // children.
            if (entry == null)
            {
                return;
            }

            // Reads the runtime type's public properties, so members added by a derived or proxy
            // type are logged as well.
            var properties = entry.GetType().GetProperties();
            var entityValues = new StringBuilder();

            foreach (var property in properties)
            {
                // A string is not an IList, so string properties fall through to the scalar
                // branch; arrays and generic lists land here.
                if (property.GetValue(entry) is IList)
                {
                    var detailValues = (IList)property.GetValue(entry);
                    Type detailType;

                    // Code 1 uses the list's declared element type as it is; any other code uses
                    // its base type. For a List<T> the element type comes from the list's generic
                    // argument, not from the runtime type of its items, so with T deriving
                    // straight from object the base type is object and the list is logged as a
                    // plain value collection.
                    if (appModuleCode == 1)
                    {
                        detailType = GetListElementType(detailValues);
                    }
                    else
                    {
                        // In AutoMapper.Collection if we want to remove item we can't remove from list, we need to mark entity as deleted so it create from DynamicProxy
                        // So in this case we need to get object type from base type
                        detailType = GetListElementType(detailValues).BaseType;
                    }

                    // Each detail item becomes its own Create row carrying the same header fields,
                    // and its rows are added before this entity's row.
                    if (typeof(IAuditModel).IsAssignableFrom(detailType))
                    {
                        // Detail
                        foreach (var value in detailValues)
                        {
                            this.GetCreatedEntities(model, (IAuditModel)value, ref lstLogs, appModuleCode);
                        }
                    }
                    else
                    {
                        // Collection
                        var listValue = GetListPropertyValue(detailValues, property, detailType);
                        // An empty or all-null collection adds no fragment.
                        if (!string.IsNullOrWhiteSpace(listValue))
                        {
                            entityValues.AppendFormat("{0}", listValue);
                        }
                    }
                }
                else if (property.GetValue(entry) is IAuditModel)
                {
                    // Child Entity
                    var childValue = property.GetValue(entry) as IAuditModel;
                    if (childValue != null)
                    {
                        this.GetCreatedEntities(model, childValue, ref lstLogs, appModuleCode);
                    }
                }
                else
                {
                    // Returns "Name":"value", with a trailing comma, or an empty string for null.
                    var propertyValue = GetPropertyValue(entry, property);
                    if (!string.IsNullOrWhiteSpace(propertyValue))
                    {
                        entityValues.AppendFormat("{0}", propertyValue);
                    }
                }
            }

            // Every fragment ends with a comma, so dropping the last character and wrapping gives,
            // for example, "Id":"5","Name":"A", becoming {"Id":"5","Name":"A"}.
            if (entityValues.Length > 0)
            {
                entityValues.Remove(entityValues.Length - 1, 1);
                entityValues.Insert(0, "{");
                entityValues.Append("}");
            }

            // The row is written only when the type has PrimaryKeyAttribute and the named property
            // is not null; otherwise this entity's values are dropped, though rows already added
            // for its children stay.
            var primaryKey = GetTablePrimaryKey(entry, properties);
            if (!string.IsNullOrWhiteSpace(primaryKey))
            {
                // Header fields from the request are copied onto every row, including rows made
                // for nested children.
                lstLogs.Add(new AuditData
                {
                    UserCode = model.UserCode,
                    UserDescription = model.UserDescription,
                    UserDescriptionAr = model.UserDescriptionAr,
                    MenuCode = model.MenuCode,
                    MenuDescription = model.MenuDescription,
                    MenuDescriptionAr = model.MenuDescriptionAr,
                    Remarks = model.Remarks,
                    RemarksAr = model.RemarksAr,
                    TimeAccessed = model.LogDate,
                    AuditID = Guid.NewGuid(),
                    AuditType = "C",
                    TableName = GetTableName(entry),
                    EntityId = primaryKey,
                    MasterTableName = GetMasterTableName(entry),
                    MasterEntityId = GetMasterTableForeignKey(entry, properties),
                    NewValue = entityValues.ToString(),
                    OldValue = null,
                    IPAddress = model.IPAddress,
                    UserNameWin = model.UserNameWin
                });
            }
        }

        /// <summary>
        /// Create Log Object From Modified Entities
        /// </summary>
        /// <param name="model"></param>
        /// <param name="oldEntry"></param>
        /// <param name="newEntry"></param>
        /// <param name="lstLogs"></param>
        /// <param name="appModuleCode"> </param>
        private void GetModifiedEntities(AuditDataModel model, IAuditModel oldEntry, IAuditModel newEntry, ref List<AuditData> lstLogs, int appModuleCode = 0)
        {
            // With either side missing nothing is compared, so Log's default branch adds no row
            // for a half-filled update.
            if (oldEntry == null || newEntry == null)
            {
                return;
            }

            var oldProperties = oldEntry.GetType().GetProperties();
            var properties = newEntry.GetType().GetProperties();
            var oldEntityValues = new StringBuilder();
            var entityValues = new StringBuilder();

            // Properties are taken from the old type and matched by name on the new one; First
            // throws if the new type lacks a property with the same name.
            foreach (var property in oldProperties)
            {
                var newProperty = properties.First(p => p.Name == property.Name);
                // Either side being a list is enough, so a list that is null on one side is still
                // compared; its element type then falls back to object.
                if (property.GetValue(oldEntry) is IList || newProperty.GetValue(newEntry) is IList)
                {
                    var oldDetailValues = (IList)property.GetValue(oldEntry);
                    var oldDetailType = oldDetailValues != null ? GetListElementType(oldDetailValues) : typeof(object);
                    var detailValues = (IList)newProperty.GetValue(newEntry);
                    var detailType = detailValues != null ? GetListElementType(detailValues) : typeof(object);

                    // If either element type is an audit model, the two lists are paired by
                    // primary key instead of compared as text, and no base-type step is taken
                    // here.
                    if (typeof(IAuditModel).IsAssignableFrom(oldDetailType) || typeof(IAuditModel).IsAssignableFrom(detailType))
                    {
                        // Detail
                        this.GetDetailEntities(model, oldDetailValues, detailValues, ref lstLogs, appModuleCode);
                    }
                    else
                    {
                        // Collection
                        var oldListValue = GetListPropertyValue(oldDetailValues, property, oldDetailType);
                        var listValue = GetListPropertyValue(detailValues, newProperty, detailType);
                        // Only changed properties are recorded, on both sides: Name going from A
                        // to B with Id unchanged gives OldValue {"Name":"A"} and NewValue
                        // {"Name":"B"}.
                        if (!Equals(oldListValue, listValue))
                        {
                            if (!string.IsNullOrWhiteSpace(oldListValue))
                            {
                                oldEntityValues.AppendFormat("{0}", oldListValue);
                            }
                            if (!string.IsNullOrWhiteSpace(listValue))
                            {
                                entityValues.AppendFormat("{0}", listValue);
                            }
                        }
                    }
                }
                else if (property.GetValue(oldEntry) is IAuditModel || newProperty.GetValue(newEntry) is IAuditModel)
                {
                    // A single child is wrapped in one-element lists so GetDetailEntities can pair
                    // it by key; swapping it for an object with a different key yields a Delete
                    // row and a Create row.
                    var oldDetailValues = new List<IAuditModel>();
                    var oldChildValue = property.GetValue(oldEntry) as IAuditModel;
                    if (oldChildValue != null)
                    {
                        oldDetailValues.Add(oldChildValue);
                    }

                    var detailValues = new List<IAuditModel>();
                    var childValue = newProperty.GetValue(newEntry) as IAuditModel;
                    if (childValue != null)
                    {
                        detailValues.Add(childValue);
                    }
                    this.GetDetailEntities(model, oldDetailValues, detailValues, ref lstLogs, appModuleCode);
                }
                else
                {
                    var oldPropertyValue = GetPropertyValue(oldEntry, property);
                    var propertyValue = GetPropertyValue(newEntry, newProperty);
                    // The fragments hold both name and value, so a plain string comparison finds
                    // changes; a value cleared to null adds only the old fragment.
                    if (!Equals(oldPropertyValue, propertyValue))
                    {
                        if (!string.IsNullOrWhiteSpace(oldPropertyValue))
                        {
                            oldEntityValues.AppendFormat("{0}", oldPropertyValue);
                        }
                        if (!string.IsNullOrWhiteSpace(propertyValue))
                        {
                            entityValues.AppendFormat("{0}", propertyValue);
                        }
                    }
                }
            }

            if (oldEntityValues.Length > 0)
            {
                oldEntityValues.Remove(oldEntityValues.Length - 1, 1);
                oldEntityValues.Insert(0, "{");
                oldEntityValues.Append("}");
            }

            if (entityValues.Length > 0)
            {
                entityValues.Remove(entityValues.Length - 1, 1);
                entityValues.Insert(0, "{");
                entityValues.Append("}");
            }

            // No row is written when no property differed, even though nested rows may already
            // have been added.
            if (oldEntityValues.Length > 0 || entityValues.Length > 0)
            {
                // The key, table name and master data come from the old entry, so the row names
                // the record as it was stored.
                var primaryKey = GetTablePrimaryKey(oldEntry, oldProperties);
                if (!string.IsNullOrWhiteSpace(primaryKey))
                {
                    lstLogs.Add(new AuditData
                    {
                        UserCode = model.UserCode,
                        UserDescription = model.UserDescription,
                        UserDescriptionAr = model.UserDescriptionAr,
                        MenuCode = model.MenuCode,
                        MenuDescription = model.MenuDescription,
                        MenuDescriptionAr = model.MenuDescriptionAr,
                        Remarks = model.Remarks,
                        RemarksAr = model.RemarksAr,
                        TimeAccessed = model.LogDate,
                        AuditID = Guid.NewGuid(),
                        AuditType = "U",
                        TableName = GetTableName(oldEntry),
                        EntityId = primaryKey,
                        MasterTableName = GetMasterTableName(oldEntry),
                        MasterEntityId = GetMasterTableForeignKey(oldEntry, oldProperties),
                        NewValue = entityValues.ToString(),
                        OldValue = oldEntityValues.ToString(),
                        IPAddress = model.IPAddress,
                        UserNameWin = model.UserNameWin
                    });
                }
            }
        }

        /// <summary>
        /// Create Log Object From Detail Entities
        /// </summary>
        /// <param name="model"></param>
        /// <param name="lstDetails"></param>
        /// <param name="lstNewDetails"></param>
        /// <param name="lstLogs"></param>
        /// <param name="appModuleCode"> </param>
        private void GetDetailEntities(AuditDataModel model, IList lstDetails, IList lstNewDetails, ref List<AuditData> lstLogs, int appModuleCode)
        {
            // Maps each primary-key string to the action for that key: Delete for an old entry,
            // Create for a new one, and Update when both lists hold the key.
            var lstGrouped = new Dictionary<string, AuditDataModel>();

            // A duplicate key among old entries makes Add throw.
            if (lstDetails != null)
            {
                // The foreach cast means every item must implement IAuditModel, or an
                // InvalidCastException is thrown.
                foreach (IAuditModel entry in lstDetails)
                {
                    var primaryKey = GetTablePrimaryKey(entry, entry.GetType().GetProperties());
                    // Entries whose key is null or blank are skipped and produce no row at all.
                    if (!string.IsNullOrWhiteSpace(primaryKey))
                    {
                        lstGrouped.Add(primaryKey, new AuditDataModel { AuditType = AuditTypes.Delete, OldEntity = entry });
                    }
                }
            }

            if (lstNewDetails != null)
            {
                foreach (IAuditModel entry in lstNewDetails)
                {
                    var primaryKey = GetTablePrimaryKey(entry, entry.GetType().GetProperties());
                    if (!string.IsNullOrWhiteSpace(primaryKey))
                    {
                        // A key already in the map becomes an Update that keeps the old entity and
                        // takes the new one.
                        if (lstGrouped.ContainsKey(primaryKey))
                        {
                            var existModel = lstGrouped[primaryKey];
                            existModel.AuditType = AuditTypes.Update;
                            existModel.NewEntity = entry;
                        }
                        else
                        {
                            lstGrouped.Add(primaryKey, new AuditDataModel { AuditType = AuditTypes.Create, NewEntity = entry });
                        }
                    }
                }
            }

            // Each action goes to the matching walker, with all rows added to the same shared
            // list.
            foreach (var log in lstGrouped)
            {
                if (log.Value.AuditType == AuditTypes.Delete)
                {
                    GetDeletedEntities(model, log.Value.OldEntity, ref lstLogs, appModuleCode);
                }
                else if (log.Value.AuditType == AuditTypes.Update)
                {
                    GetModifiedEntities(model, log.Value.OldEntity, log.Value.NewEntity, ref lstLogs, 0);
                }
                else if (log.Value.AuditType == AuditTypes.Create)
                {
                    GetCreatedEntities(model, log.Value.NewEntity, ref lstLogs, appModuleCode);
                }
            }
        }

        /// <summary>
        /// Create Log Object From Deleted Entities
        /// </summary>
        /// <param name="model"></param>
        /// <param name="entry"></param>
        /// <param name="lstLogs"></param>
        /// <param name="appModuleCode"> </param>
        private void GetDeletedEntities(AuditDataModel model, IAuditModel entry, ref List<AuditData> lstLogs, int appModuleCode)
        {
            // Mirrors GetCreatedEntities, but the text built here goes to OldValue and the row
            // type is D.
            if (entry == null)
            {
                return;
            }

            var properties = entry.GetType().GetProperties();
            var entityValues = new StringBuilder();

            foreach (var property in properties)
            {
                if (property.GetValue(entry) is IList)
                {
                    // Nested detail lists and children are logged as their own Delete rows, so
                    // deleting a master logs each detail before the master.
                    var detailValues = (IList)property.GetValue(entry);
                    Type detailType;

                    // Same rule as in GetCreatedEntities: code 1 keeps the declared element type,
                    // any other code takes its base type.
                    if (appModuleCode == 1)
                    {
                        detailType = GetListElementType(detailValues);
                    }
                    else
                    {
                        // In AutoMapper.Collection if we want to remove item we can't remove from list, we need to mark entity as deleted so it create from DynamicProxy
                        // So in this case we need to get object type from base type
                        detailType = GetListElementType(detailValues).BaseType;
                    }

                    if (typeof(IAuditModel).IsAssignableFrom(detailType))
                    {
                        // Detail
                        foreach (var value in detailValues)
                        {
                            this.GetDeletedEntities(model, (IAuditModel) value, ref lstLogs, appModuleCode);
                        }
                    }
                    else
                    {
                        // Collection
                        var listValue = GetListPropertyValue(detailValues, property, detailType);
                        if (!string.IsNullOrWhiteSpace(listValue))
                        {
                            entityValues.AppendFormat("{0}", listValue);
                        }
                    }
                }
                else if (property.GetValue(entry) is IAuditModel)
                {
                    var childValue = property.GetValue(entry) as IAuditModel;
                    if (childValue != null)
                    {
                        this.GetDeletedEntities(model, childValue, ref lstLogs, appModuleCode);
                    }
                }
                else
                {
                    var propertyValue = GetPropertyValue(entry, property);
                    if (!string.IsNullOrWhiteSpace(propertyValue))
                    {
                        entityValues.AppendFormat("{0}", propertyValue);
                    }
                }
            }

            if (entityValues.Length > 0)
            {
                entityValues.Remove(entityValues.Length - 1, 1);
                entityValues.Insert(0, "{");
                entityValues.Append("}");
            }

            // As with creates, a missing key value means no row for this entity while its
            // children's rows remain.
            var primaryKey = GetTablePrimaryKey(entry, properties);
            if (!string.IsNullOrWhiteSpace(primaryKey))
            {
                try
                {
                    lstLogs.Add(new AuditData
                    {
                        UserCode = model.UserCode,
                        UserDescription = model.UserDescription,
                        UserDescriptionAr = model.UserDescriptionAr,
                        MenuCode = model.MenuCode,
                        MenuDescription = model.MenuDescription,
                        MenuDescriptionAr = model.MenuDescriptionAr,
                        Remarks = model.Remarks,
                        RemarksAr = model.RemarksAr,
                        TimeAccessed = model.LogDate,
                        AuditID = Guid.NewGuid(),
                        AuditType = "D",
                        TableName = GetTableName(entry),
                        EntityId = primaryKey,
                        MasterTableName = GetMasterTableName(entry),
                        MasterEntityId = GetMasterTableForeignKey(entry, properties),
                        NewValue = null,
                        OldValue = entityValues.ToString(),
                        IPAddress = model.IPAddress,
                        UserNameWin = model.UserNameWin
                    });
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        #region "Helper Methods"

        /// <summary>
        /// Get List Element Type
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static Type GetListElementType(IList values)
        {
            // Arrays give their element type; any other list gives its first generic argument, so
            // a non-generic list such as ArrayList has none and indexing it throws
            // IndexOutOfRangeException.
            var listType = values.GetType();
            return listType.IsArray ? listType.GetElementType() : listType.GetGenericArguments()[0];
        }

        /// <summary>
        /// Get Property Display Name
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        private static string GetPropertyDisplayName(MemberInfo property)
        {
            try
            {
                // If properties does not have any custom attribute return it's name
                if (!property.CustomAttributes.Any())
                {
                    return property.Name;
                }

                // Get property DisplayAttribute
                var attrib = property.GetCustomAttribute(typeof(DisplayAttribute)) as DisplayAttribute;
                if (attrib == null)
                {
                    return property.Name;
                }

                var resourceLayout = (new ResourceManager(attrib.ResourceType));
                return resourceLayout.GetString(attrib.Name, new CultureInfo("en"));
            }
            catch (Exception)
            {
                return property.Name;
            }
        }

        /// <summary>
        /// Get Table Name
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>Schama + TableName</returns>
        private static string GetTableName(IAuditModel entry)
        {
            // Without TableAttribute both parts are null and concatenate as empty strings, so the
            // result is "."; with Name Orders and Schema dbo it is "dbo.Orders".
            var tableAttr = entry.GetType().GetCustomAttribute(typeof(TableAttribute)) as TableAttribute;
            return tableAttr?.Schema + "." + tableAttr?.Name;
        }

        /// <summary>
        /// Get Table Primary Key
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="properties"> </param>
        /// <returns></returns>
        private static string GetTablePrimaryKey(IAuditModel entry, PropertyInfo[] properties)
        {
            // PrimaryKeyAttribute names the key property; First throws if no property has that
            // name.
            var tableAttr = entry.GetType().GetCustomAttribute(typeof(PrimaryKeyAttribute)) as PrimaryKeyAttribute;
            if (tableAttr != null)
            {
                var primaryKeyeValue = properties.First(p => p.Name == tableAttr.Name).GetValue(entry);
                if (primaryKeyeValue != null)
                {
                    // Convert.ToString gives the value's text, so an int key of 42 is stored as
                    // "42" and compared as that string when pairing details.
                    return Convert.ToString(primaryKeyeValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Get Master Table Name
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>Schama + MasterTableName</returns>
        private static string GetMasterTableName(IAuditModel entry)
        {
            // Unlike GetTableName, a type without the attribute gives null rather than ".".
            var tableAttr = entry.GetType().GetCustomAttribute(typeof(MasterTableAttribute)) as MasterTableAttribute;
            if (tableAttr != null)
            {
                return tableAttr.Schema + "." + tableAttr.Name;
            }
            return null;
        }


        /// <summary>
        /// Get Master Table Primary Key
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="properties"> </param>
        /// <returns></returns>
        private static string GetMasterTableForeignKey(IAuditModel entry, PropertyInfo[] properties)
        {
            // Works like GetTablePrimaryKey, but uses the property named by
            // MasterTableForeignKeyAttribute, so detail rows can be found by their master's id.
            var tableAttr = entry.GetType().GetCustomAttribute(typeof(MasterTableForeignKeyAttribute)) as MasterTableForeignKeyAttribute;
            if (tableAttr != null)
            {
                var primaryKeyeValue = properties.First(p => p.Name == tableAttr.Name).GetValue(entry);
                if (primaryKeyeValue != null)
                {
                    return Convert.ToString(primaryKeyeValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Get Property Name And Value As A String
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private static string GetPropertyValue(IAuditModel entry, PropertyInfo property)
        {
            var propval = string.Empty;

            // Nullable and non-nullable forms share each branch; a null value leaves propval
            // empty, so the property is left out of the text.
            if (property.PropertyType == typeof(DateTime) || property.PropertyType == typeof(DateTime?))
            {
                var val = property.GetValue(entry);
                if (val != null)
                {
                    var date = Convert.ToDateTime(val);
                    // Determine Has Time Component Or Just Date
                    var format = date.TimeOfDay.TotalSeconds > 0
                                    ? "yyyy-MM-dd HH:mm:ss"
                                    : "yyyy-MM-dd";
                    propval = string.Format("\"{0}\":\"{1}\",", property.Name, date.ToString(format));
                }
            }
            else if (property.PropertyType == typeof(decimal) || property.PropertyType == typeof(double) || property.PropertyType == typeof(float) ||
                property.PropertyType == typeof(decimal?) || property.PropertyType == typeof(double?) || property.PropertyType == typeof(float?))
            {
                var val = property.GetValue(entry);
                if (val != null)
                {
                    // Values are rounded to two places with Math.Round's default to-even rule, so
                    // 12.3456 becomes 12.35 and 2.345 becomes 2.34; a double or float outside
                    // decimal's range, or NaN, makes Convert.ToDecimal throw OverflowException.
                    propval = string.Format("\"{0}\":\"{1}\",", property.Name, Math.Round(Convert.ToDecimal(val), 2));
                }
            }
            else
            {
                var val = property.GetValue(entry);
                if (val != null)
                {
                    // Any other type is written through its ToString, so a bool gives True and an
                    // enum gives its member name.
                    propval = string.Format("\"{0}\":\"{1}\",", property.Name, val);
                }
            }

            return propval;
        }

        /// <summary>
        /// Get Property Name And List Value As A String
        /// </summary>
        /// <param name="values"></param>
        /// <param name="property"></param>
        /// <param name="type"> </param>
        /// <returns></returns>
        private static string GetListPropertyValue(IList values, PropertyInfo property, Type type)
        {
            // Null and empty lists return empty text, which callers treat as no fragment.
            if (values == null || values.Count == 0)
            {
                return string.Empty;
            }

            var vals = new List<string>();
            foreach (var val in values)
            {
                // Formatting follows the type argument, not each item's runtime type, with the
                // same date and rounding rules as GetPropertyValue.
                if (type == typeof(DateTime) || type == typeof(DateTime?))
                {
                    if (val != null)
                    {
                        var date = Convert.ToDateTime(val);
                        // Determine Has Time Component Or Just Date
                        var format = date.TimeOfDay.TotalSeconds > 0
                                        ? "yyyy-MM-dd HH:mm:ss"
                                        : "yyyy-MM-dd";
                        vals.Add(date.ToString(format));
                    }
                }
                else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float) ||
                    type == typeof(decimal?) || type == typeof(double?) || type == typeof(float?))
                {
                    if (val != null)
                    {
                        vals.Add(Math.Round(Convert.ToDecimal(val), 2).ToString());
                    }
                }
                else if (val != null)
                {
                    vals.Add(val.ToString());
                }
            }

            // Items are joined with commas inside one value, so a Codes list of 1, 2, 3 gives
            // "Codes":"1,2,3", with its trailing comma; a list of only nulls gives empty text.
            return vals.Any() ? string.Format("\"{0}\":\"{1}\",", property.Name, string.Join(",", vals)) : string.Empty;
        }

        #endregion

        #endregion

        /// <summary>
        /// Get Logs
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pagingRequest"></param>
        /// <returns></returns>
        public PagingResult<AuditDataViewModel> GetLogs(AuditDataSearch search, PagingRequest pagingRequest)
        {
            // The enum value is cast to a char and compared with the stored AuditType text, such
            // as the C, U and D letters the walkers write; no value means no filter.
            var auditType = search.AuditType.HasValue ? Convert.ToString((char)search.AuditType.Value) : string.Empty;
            // Each filter passes every row when its search field is null or empty. TruncateTime
            // compares dates only, so ToDate covers its whole day. EntityId also matches
            // MasterEntityId, which returns a master's detail rows, and Description is searched
            // only in NewValue. Rows are newest first, and the Arabic columns are chosen when
            // LanguageId is Arabic.
            var logs = this.dbContext.AuditDatas
                            .Where(p => search.MenuCode == null || p.MenuCode == search.MenuCode)
                            .Where(p => search.SecurityUserCode == null || p.UserCode == search.SecurityUserCode)
                            .Where(p => search.FromDate == null || DbFunctions.TruncateTime(p.TimeAccessed) >= search.FromDate)
                            .Where(p => search.ToDate == null || DbFunctions.TruncateTime(p.TimeAccessed) <= search.ToDate)
                            .Where(p => search.ToDate == null || DbFunctions.TruncateTime(p.TimeAccessed) <= search.ToDate)
                            .Where(p => string.IsNullOrEmpty(auditType) || p.AuditType == auditType)
                            .Where(p => string.IsNullOrEmpty(search.Remarks) || p.Remarks.Contains(search.Remarks))
                            .Where(p => string.IsNullOrEmpty(search.TableName) || p.TableName == search.TableName)
                            .Where(p => string.IsNullOrEmpty(search.Description) || p.NewValue.Contains(search.Description))
                            .Where(p => string.IsNullOrEmpty(search.EntityId) || p.EntityId == search.EntityId || p.MasterEntityId == search.EntityId)
                            .OrderByDescending(p => p.TimeAccessed)
                            .ThenByDescending(p => p.MasterEntityId)
                            .Select(p => new AuditDataViewModel
                            {
                                AuditID = p.AuditID,
                                MenuDescription = (int)LanguageId == (int)Languages.Arabic ? p.MenuDescriptionAr : p.MenuDescription,
                                UserDescription = (int)LanguageId == (int)Languages.Arabic ? p.UserDescriptionAr : p.UserDescription,
                                LogDate = p.TimeAccessed,
                                AuditType = p.AuditType,
                                Remarks = (int)LanguageId == (int)Languages.Arabic ? p.RemarksAr : p.Remarks,
                                TableName = p.TableName,
                                EntityId = p.EntityId,
                                MasterTableName = p.MasterTableName,
                                MasterEntityId = p.MasterEntityId,
                                IPAddress = p.IPAddress,
                                UserNameWin = p.UserNameWin
                            });

            // The query is not run until ToPagingResult pages it.
            return logs.ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Get Log
        /// </summary>
        /// <param name="auditId"></param>
        /// <returns></returns>
        public AuditDataViewModel GetLog(Guid auditId)
        {
            // Returns only the stored old and new text and the type for one row, or null when no
            // row has that id.
            return this.dbContext.AuditDatas.Where(p => p.AuditID == auditId)
                    .Select(p => new AuditDataViewModel
                    {
                        OldValue = p.OldValue,
                        NewValue = p.NewValue,
                        AuditType = p.AuditType
                    })
                    .FirstOrDefault();
        }
    }
}
