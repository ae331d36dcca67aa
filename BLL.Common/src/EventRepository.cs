/*
 * Reads and writes events and their linked sections and employees through an Entity Framework
 * context, mapping between entities and models with AutoMapper. One context is created per
 * repository instance, shared by every method, and released by Dispose. Add, Edit and Delete store
 * the SaveChanges count in OperationResult. The section and employee lookups build left-joined
 * lists that flag which rows are already linked to an event, and pick Arabic or default names from
 * LanguageId.
 */
using AutoMapper;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.Common
{
    public class EventRepository : BLL.Base.BaseRepository, BLL.Base.IRepository<EventModel, int>, IDisposable
    {
        public EventRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The repository owns this context, so Dispose must be called once the repository is
            // no longer needed.
            dbContext = new CommonEntities(connectionString);
        }
        private bool disposed;
        private readonly CommonEntities dbContext;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            // The flag is set even when disposing is false, so later calls never dispose the
            // context.
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<EventModel> GetAll()
        {
            return Mapper.Map<List<Event>, List<EventModel>>(dbContext.Events.ToList());
        }

        public List<EventModel> GetAll(int userCode, int? empCode)
        {
            // When empCode is null, only events created by userCode are returned. Otherwise,
            // events listing that employee are returned too.
            return Mapper.Map<List<Event>, List<EventModel>>(dbContext.Events.Where(p => p.CreatedBy == userCode ||
            (empCode.HasValue && p.EventEmployees.Select(s => s.EmployeeCode).Contains(empCode.Value))
            ).ToList());
        }

        public EventModel GetEventById(int id)
        {
            // Sections and employees are loaded eagerly so the mapper sees them. FirstOrDefault
            // yields null when no event has this code.
            return Mapper.Map<Event, EventModel>(dbContext.Events.Include(p => p.EventSections).Include(p => p.EventEmployees).FirstOrDefault(p => p.EventCode == id));
        }

        public EventModel GetById(int id)
        {
            // This is an inner join with the creator's user record. Single throws unless exactly
            // one row matches, so an event whose creator has no user row also throws.
            var result = (from p in dbContext.Events
                          join user in dbContext.SecurityUsers on p.CreatedBy equals user.SecurityUserCode
                          where p.EventCode == id
                          select new EventModel
                          {
                              EventCode = p.EventCode,
                              CreationDate = p.CreationDate,
                              CreatedBy = p.CreatedBy,
                              CreationDateHijri = p.CreationDateHijri,
                              Description = p.Description,
                              End = p.End,
                              IsAllDay = p.IsAllDay,
                              ModificationDate = p.ModificationDate,
                              ModificationDateHijri = p.ModificationDateHijri,
                              ModifiedBy = p.ModifiedBy,
                              Start = p.Start,
                              Title = p.Title,
                              SendEmail = p.SendEmail,
                              SendBCC = p.SendBCC,
                              CreatorName = LanguageId == Languages.Arabic ? user.Arabic_Name : user.Name
                          }).Single();
            return result;
        }
        public int Add(EventModel model)
        {
            var data = Mapper.Map<EventModel, Event>(model);
            dbContext.Events.Add(data);
            OperationResult = dbContext.SaveChanges();
            // EventCode is read after SaveChanges so that a store-generated key is filled in.
            return data.EventCode;
        }

        public void Edit(EventModel model)
        {
            var result = dbContext.Events.Include(p => p.EventSections).Include(p => p.EventEmployees).Single(p => p.EventCode == model.EventCode);
            // SetValues copies only scalar properties matched by name. The child collections are
            // replaced below.
            dbContext.Entry(result).CurrentValues.SetValues(model);

            // Existing children are deleted and rebuilt from the model, so the model must carry
            // the full desired set. A null collection makes the foreach throw.
            dbContext.EventSections.RemoveRange(result.EventSections);
            foreach (var item in model.EventSections)
            {
                var data = Mapper.Map<EventSectionModel, EventSection>(item);
                result.EventSections.Add(data);
            }

            dbContext.EventEmployees.RemoveRange(result.EventEmployees);
            foreach (var item in model.EventEmployees)
            {
                var data = Mapper.Map<EventEmployeeModel, EventEmployee>(item);
                result.EventEmployees.Add(data);
            }

            // Makes the context pick up the children added to the navigation collections before
            // saving.
            dbContext.ChangeTracker.DetectChanges();

            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing changed, so an unchanged edit still reports a
            // nonzero result.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void Delete(int id)
        {
            var result = dbContext.Events.Single(p => p.EventCode == id);
            // Children are removed with the parent in a single SaveChanges.
            dbContext.EventSections.RemoveRange(dbContext.EventSections.Where(p => p.EventCode == id));
            dbContext.EventEmployees.RemoveRange(dbContext.EventEmployees.Where(p => p.EventCode == id));
            dbContext.Events.Remove(result);
            OperationResult = dbContext.SaveChanges();
        }

        public List<EventSectionModel> GetEventSections(int? eventCode, List<string> userSections)
        {
            // A null code becomes 0, so for a new event only link rows with code 0 can match.
            eventCode = eventCode ?? 0;
            var sections = dbContext.Sections.Where(p => userSections.Contains(p.SectionCode)).AsQueryable();
            var eventSections = dbContext.EventSections.Where(p => p.EventCode == eventCode).AsQueryable();

            // SelectMany with DefaultIfEmpty acts as a left outer join, so every user section
            // appears even without a link row. For example, with sections {A, B} and the event
            // linked only to B, the result is A unselected and B selected.
            var result = sections.SelectMany(section => eventSections.Where(p => p.SectionCode == section.SectionCode).DefaultIfEmpty(),
                (section, eventSection) => new EventSectionModel
                {
                    EventCode = eventCode.Value,
                    SectionCode = section.SectionCode,
                    SectionName = LanguageId == Languages.Arabic ? section.Arabic_Name : section.Name,
                    IsSelected = eventSection != null
                }).ToList();

            return result;
        }

        public List<EventEmployeeModel> GetEventEmployees(int? eventCode, IEnumerable<string> selectedSections, bool? isChecked)
        {
            eventCode = eventCode ?? 0;
            // Only employees with Active equal to 1 in the chosen sections are listed.
            var employees = dbContext.Employees.Where(p => selectedSections.Contains(p.SectionCode) && p.Active == 1).AsQueryable();
            var eventEmployees = dbContext.EventEmployees.Where(p => p.EventCode == eventCode).AsQueryable();

            var result = employees.SelectMany(emp => eventEmployees.Where(p => p.EmployeeCode == emp.EmployeeCode).DefaultIfEmpty(),
                (emp, eventEmployee) => new EventEmployeeModel
                {
                    EventCode = eventCode.Value,
                    EmployeeCode = emp.EmployeeCode,
                    EmployeeName = LanguageId == Languages.Arabic ? emp.Arabic_Name : emp.Name,
                    IsSelected = eventEmployee != null || isChecked == true
                }).ToList();

            return result;
        }

        public List<EventEmployeeModel> GetEventEmployees(int eventCode)
        {
            // Returns the stored link rows as mapped, without the name lookup done by the overload
            // above.
            return Mapper.Map<List<EventEmployee>, List<EventEmployeeModel>>(dbContext.EventEmployees.Where(p => p.EventCode == eventCode).ToList());
        }
    }
}
