using System;
using System.IO;
using NotificationServiceModels;
using Xunit;

namespace NotificationServiceWeb.Tests
{
    public class NotificationServiceTests
    {
        [Fact]
        public void Pass_WithoutItsDatabase_ReportsTheDatabaseAndGivesNoInterval()
        {
            var service = new NotificationService("Data Source=127.0.0.1,1;Initial Catalog=PayrollSample;User ID=sa;Password=x;Connect Timeout=2", "PayrollSample", Languages.English, "./Images/");
            var error = new StringWriter();
            var standardError = Console.Error;
            Console.SetError(error);
            try
            {
                Assert.Null(service.RunOnce(DateTime.Now));
            }
            finally
            {
                Console.SetError(standardError);
            }
            Assert.Contains("cannot read the template types from database PayrollSample on 127.0.0.1,1", error.ToString());
        }
    }
}
