using System.Diagnostics;
using Xunit;

namespace HrHost.Tests
{
    public class HostTests
    {
        private static (int Code, string Output, string Error) Start(params string[] arguments)
        {
            var start = new ProcessStartInfo("mono", "HrHost.exe " + string.Join(" ", arguments))
            {
                WorkingDirectory = System.IO.Path.GetDirectoryName(typeof(HostTests).Assembly.Location),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output.Trim(), error);
            }
        }

        [Fact]
        public void RunsAJobNamedByClassAndMethod()
        {
            Assert.Equal((0, "one thousand two hundred and thirty-four American Dollars and fifty Cents", ""), Start("CurrencyNumbering", "Convert", "1234.5", "English"));
            Assert.Equal("ألف و مئتان و أربعة و ثلاثون ريال سعودي و خمسون هللة", Start("CurrencyNumbering", "Convert", "1234.5", "Arabic", "sa").Output);
        }

        [Fact]
        public void PrintsEachOutParameterAfterTheResult()
        {
            Assert.Equal((0, "done\nyear: 2017\nmonth: 6", ""), Start("DateTimeUtilities", "GetYearMonthFromDate", "false", "2017-06-20", "\"\""));
        }

        [Theory]
        [InlineData("VisaStatusService GetAll English")]
        [InlineData("HousingLookupService GetHousingTypes")]
        [InlineData("HousingTransactionService GetById 5 Arabic")]
        [InlineData("AppModuleRepository GetLicensedAppModules")]
        [InlineData("PriorityDegreeRepository GetAll")]
        [InlineData("MachineRepository GetAll")]
        [InlineData("AuditingRepository GetAllAuditActions {} false \"\" {\\\"PageSize\\\":20}")]
        [InlineData("NotificationServiceBLL.EmailTemplateTypeRepository GetAll")]
        [InlineData("EmployeesAndExtendTableAdapter GetData", "SqlException: ")]
        public void BuildsTheClassAsTheFrontEndDidUpToTheDatabase(string job, string error = "EntityException: The underlying provider failed on Open.")
        {
            var result = Start(job);
            Assert.Equal(1, result.Code);
            Assert.StartsWith(error, result.Error);
        }
    }
}
