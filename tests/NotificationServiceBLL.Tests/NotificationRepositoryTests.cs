using System.Linq;
using NotificationServiceModels;
using Xunit;

namespace NotificationServiceBLL.Tests
{
    public class NotificationRepositoryTests
    {
        private const string ConnectionString = "Data Source=127.0.0.1;Initial Catalog=PayrollSample;User ID=sa;Password=x";

        [Fact]
        public void RazorParse_FillsTheTemplateFromTheModel()
        {
            var repository = new NotificationRepository("PayrollSample", ConnectionString, Languages.English);
            var model = new BirthDayFields { EmployeeCode = "15", EmployeeName = "Sam <Lee>", SectionName = "IT" };

            var body = repository.RazorParse("<div class=\"s-@Model.SectionName\">Happy birthday @Model.EmployeeName (@Model.EmployeeCode)@if (Model.BirthDate == null) {<span>!</span>}</div>", model);

            Assert.Equal("<div class=\"s-IT\">Happy birthday Sam &lt;Lee&gt; (15)<span>!</span></div>", body);
        }

        [Fact]
        public void Lookups_GiveTheirCodesWithTheResourceNames()
        {
            var sentStatus = new CommonRepository(ConnectionString, Languages.English).GetEmployeeSentStatus();
            var employeeTypes = EmailEmployeesGroupRepository.GetEmployeesTypes();

            Assert.Equal(new[] { "0 All employee", "1 Sent", "2 Pending" }, sentStatus.Select(l => l.LookupCode + " " + l.LookupName));
            Assert.Equal(new[] { 0, 1, 2 }, employeeTypes.Select(l => l.LookupCode));
            Assert.DoesNotContain(employeeTypes, l => string.IsNullOrEmpty(l.LookupName));
        }
    }
}
