using System;
using System.Configuration;
using System.Linq;
using AutoMapper;
using NotificationServiceBLL;
using NotificationServiceModels;

namespace NotificationServiceWeb
{
    /// <summary>
    /// Starts the notification service: reads App.config, sets up AutoMapper and runs the loop
    /// (with --once, one pass).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var connectionString = ConfigurationManager.ConnectionStrings["Payroll"].ConnectionString;
            var language = (Languages)Enum.Parse(typeof(Languages), settings["Language"], true);
            Mapper.Initialize(AutoMapperConfig.Configure);

            Console.WriteLine("Notification service: database {0}, language {1}.", settings["Database"], language);
            new NotificationService(connectionString, settings["Database"], language, settings["imagePhysicalPath"])
                .Run(args.Contains("--once"), TimeSpan.FromMinutes(double.Parse(settings["RetryIntervalMinutes"])));
        }
    }
}
