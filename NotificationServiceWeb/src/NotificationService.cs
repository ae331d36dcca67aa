using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NotificationServiceBLL;
using NotificationServiceModels;

namespace NotificationServiceWeb
{
    /// <summary>
    /// The notification service's loop: each pass runs the send of every template type that is
    /// active, then waits the Duration of template type 2 (CommonRepository.GetDuration), in
    /// minutes. A pass that cannot read the template types reports why and is tried again after
    /// the retry interval.
    /// </summary>
    public class NotificationService
    {
        // The vacation-due mail's template type, which EmailVactionDueRepository loads by number.
        private const int VactionDueTemplateType = 27;

        private readonly string connectionString;
        private readonly string databaseName;
        private readonly Languages language;
        private readonly string imagePath;

        public NotificationService(string connectionString, string databaseName, Languages language, string imagePath)
        {
            this.connectionString = connectionString;
            this.databaseName = databaseName;
            this.language = language;
            this.imagePath = imagePath;
        }

        public void Run(bool once, TimeSpan retryInterval)
        {
            while (true)
            {
                var wait = RunOnce(DateTime.Now) ?? retryInterval;
                if (once) return;
                Console.WriteLine("Next pass in {0}.", wait);
                Thread.Sleep(wait);
            }
        }

        /// <summary>Runs one pass; gives the wait before the next one, or null when the database could not be read.</summary>
        public TimeSpan? RunOnce(DateTime checkDate)
        {
            var common = new CommonRepository(connectionString, language);
            var notifications = new NotificationRepository(databaseName, connectionString, language) { ImagePath = imagePath };
            List<KeyValuePair<int, Action<DateTime>>> active;
            TimeSpan interval;
            try
            {
                active = Sends(notifications).Where(send => common.IsActive(send.Key)).ToList();
                interval = TimeSpan.FromMinutes(common.GetDuration());
            }
            catch (Exception ex)
            {
                var database = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString);
                Console.Error.WriteLine("{0:u} cannot read the template types from database {1} on {2}: {3}", DateTime.Now, database.InitialCatalog, database.DataSource, ex.GetBaseException().Message);
                return null;
            }

            foreach (var send in active)
            {
                try
                {
                    Console.WriteLine("{0:u} template type {1}", DateTime.Now, send.Key);
                    send.Value(checkDate);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0:u} template type {1} failed: {2}", DateTime.Now, send.Key, ex.GetBaseException().Message);
                }
            }
            return interval;
        }

        private IEnumerable<KeyValuePair<int, Action<DateTime>>> Sends(NotificationRepository n)
        {
            var sends = new Dictionary<EmailTemplateTypes, Action<DateTime>>
            {
                { EmailTemplateTypes.ComeLate, n.ComeLate },
                { EmailTemplateTypes.LeaveEarly, n.LeaveEarly },
                { EmailTemplateTypes.MissingSignIn, n.MissingSignIn },
                { EmailTemplateTypes.MissingSignOut, n.MissingSignOut },
                { EmailTemplateTypes.ExpiredProbation, n.ExpiredProbation },
                { EmailTemplateTypes.NewHire, n.NewHire },
                { EmailTemplateTypes.ContractRenewal, n.ContractRenewal },
                { EmailTemplateTypes.Resignations, n.Resignations },
                { EmailTemplateTypes.DepartmentalChange, n.DepartmentalChange },
                { EmailTemplateTypes.BirthDay, n.BirthDay },
                { EmailTemplateTypes.AnniversaryEmployeeJoinFacility, n.AnniversaryEmployeeJoinFacility },
                { EmailTemplateTypes.VacationBalance, n.VacationBalance },
                { EmailTemplateTypes.PermissionsExceed, n.PermmissionExceed },
                { EmailTemplateTypes.IdPersonal, n.IdPersonal },
                { EmailTemplateTypes.Military, n.Military },
                { EmailTemplateTypes.HealthCard, n.HealthCard },
                { EmailTemplateTypes.DrivingLicense, n.DrivingLicense },
                { EmailTemplateTypes.MedicalInsurance, n.MedicalInsurance },
                { EmailTemplateTypes.RescueCertificate, n.RescueCertificate },
                { EmailTemplateTypes.SkillTestCertificate, n.SkillTestCertificate },
                { EmailTemplateTypes.MarineCertificate, n.MarineCertificate },
                { EmailTemplateTypes.CriminalInvestigation, n.EmployeeCriminalInvestigation },
                { EmailTemplateTypes.WorkPermission, n.WorkPermission },
                { EmailTemplateTypes.Residence, n.Residence },
                { EmailTemplateTypes.Retirement, n.Retirement },
                { EmailTemplateTypes.PaySlip, SendPendingPaySlips }
            };
            return sends.Select(s => new KeyValuePair<int, Action<DateTime>>((int)s.Key, s.Value))
                .Concat(new[] { new KeyValuePair<int, Action<DateTime>>(VactionDueTemplateType, SendPendingVactionDues) });
        }

        // Each stored pay slip is sent to its employees whose detail row is not marked sent.
        private void SendPendingPaySlips(DateTime checkDate)
        {
            using (var repository = new EmailPaySlipRepository(connectionString, language))
            {
                foreach (var code in repository.GetAll().Select(p => p.EmailPaySlipCode.Value))
                {
                    var pending = repository.GetEmailPaySlipDetails(code).Where(d => !d.IsSent).Select(d => new EmployeeModel { EmployeeCode = d.EmployeeCode }).ToList();
                    if (pending.Count == 0) continue;
                    var model = repository.GetById(code);
                    model.LstEmployees = pending;
                    model.GroupCodes = GroupCodes(model.Status, model.SectionCode);
                    repository.SendPaySlip(model);
                }
            }
        }

        // Each stored vacation-due mail is sent to its employees whose detail row is not marked sent.
        private void SendPendingVactionDues(DateTime checkDate)
        {
            using (var repository = new EmailVactionDueRepository(connectionString, language))
            {
                foreach (var code in repository.GetAll().Select(p => p.EmailVactionDueCode.Value))
                {
                    var pending = repository.GetEmailVactionDueDetails(code).Where(d => !d.IsSent).Select(d => new EmployeeModel { EmployeeCode = d.EmployeeCode }).ToList();
                    if (pending.Count == 0) continue;
                    var model = repository.GetById(code);
                    model.LstEmployees = pending;
                    model.GroupCodes = GroupCodes(model.Status, model.SectionCode);
                    repository.SendVactionDue(model);
                }
            }
        }

        // Status 3 (group) records keep their email group ids in SectionCode, comma separated.
        private static List<int> GroupCodes(byte? status, string sectionCode) =>
            status == (byte)EmailPaySlipType.GroupEmpailPaySlip && !string.IsNullOrEmpty(sectionCode)
                ? sectionCode.Split(',').Select(int.Parse).ToList()
                : new List<int>();
    }
}
