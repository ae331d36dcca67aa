using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using AutoMapper;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOWeb.Helper;
using Models.Base;
using Newtonsoft.Json;

namespace HrHost
{
    /// <summary>
    /// The start of the HR libraries: sets up what the front end set up at its start, then runs the
    /// one job named on the command line: HrHost CLASS METHOD [ARGUMENT ...]. The class is created
    /// as the front end creates it (a repository with the connection string and language, a
    /// service with its DAL repositories and unit of work), the method is called with the
    /// arguments (text, numbers, dates, enums, GUIDs, base64 bytes, comma-separated mail addresses or
    /// attachment paths, JSON for anything else; an out parameter takes none) and its result is
    /// printed, then each out and ref parameter's value.
    /// </summary>
    public static class Program
    {
        private static Languages language;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: HrHost CLASS METHOD [ARGUMENT ...]");
                return 2;
            }
            Configure();
            try
            {
                Console.WriteLine(Print(Run(args[0], args[1], args.Skip(2).ToArray(), out var outputs)));
                outputs.ForEach(Console.WriteLine);
                return 0;
            }
            catch (Exception ex)
            {
                var error = (ex as TargetInvocationException)?.InnerException ?? ex;
                Console.Error.WriteLine(error.GetType().Name + ": " + error.GetAllMessages());
                return 1;
            }
        }

        public static void Configure()
        {
            AppBranchProperties.BranchAppConnection = ConfigurationManager.ConnectionStrings["BranchAppConnection"].ConnectionString;
            AppBranchProperties.PayrollAppConnection = ConfigurationManager.ConnectionStrings["PayrollAppConnection"].ConnectionString;
            AppBranchProperties.IsHijri = bool.Parse(ConfigurationManager.AppSettings["IsHijri"]);
            DALTATO.Utilities.DateTimeUtilities.HijriTypeVal = int.Parse(ConfigurationManager.AppSettings["HijriTypeVal"] ?? "0");
            AppBranchProperties.SelectedBranch = new Models.DALTATOWebClients.BranchModel
            {
                AppSettings = ConfigurationManager.AppSettings.AllKeys.ToDictionary(k => k, k => ConfigurationManager.AppSettings[k])
            };
            language = (Languages)Enum.Parse(typeof(Languages), ConfigurationManager.AppSettings["Language"]);
            Mapper.Initialize(cfg =>
            {
                DAL.Recruitment.RecruitmentAutoMapperConfig.Configure(cfg);
                DAL.Logging.LoggingAutoMapperConfig.Configure(cfg);
                DAL.Housing.HousingAutoMapperConfig.Configure(cfg);
                BLL.Personal.PersonalAutoMapperConfig.Configure(cfg);
                BLL.Common.CommonAutoMapperConfig.Configure(cfg);
                BLL.AdminComm.AdminCommAutoMapperConfig.Configure(cfg);
                NotificationServiceBLL.AutoMapperConfig.Configure(cfg);
            });
        }

        public static object Run(string className, string methodName, string[] arguments, out List<string> outputs)
        {
            var type = FindType(className);
            var methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(m => m.Name == methodName).ToList();
            // Of the overloads that take this many arguments, the first whose arguments convert.
            var candidates = methods.Where(m => m.GetParameters().Count(Input) == arguments.Length)
                .Concat(methods.Where(m => m.GetParameters().Count(p => Input(p) && !p.IsOptional) <= arguments.Length));
            MethodInfo method = null;
            object[] values = null;
            foreach (var candidate in candidates)
            {
                try
                {
                    values = Arguments(candidate, arguments);
                    method = candidate;
                    break;
                }
                catch (Exception ex) when (ex is FormatException || ex is JsonException || ex is ArgumentException || ex is InvalidCastException || ex is OverflowException)
                {
                }
            }
            if (method == null)
            {
                throw new MissingMethodException(type.FullName, methodName);
            }
            var instance = method.IsStatic ? null : Create(type, new Dictionary<Type, object>());
            try
            {
                var result = method.Invoke(instance, values);
                // Each out and ref parameter's value after the call, printed after the result.
                outputs = method.GetParameters().Where(p => p.ParameterType.IsByRef).Select(p => p.Name + ": " + Print(values[p.Position])).ToList();
                return method.ReturnType != typeof(void) ? result
                    : type.GetProperty("OperationResult")?.GetValue(instance) ?? "done";
            }
            finally
            {
                (instance as IDisposable)?.Dispose();
            }
        }

        private static object[] Arguments(MethodInfo method, string[] arguments)
        {
            var values = new List<object>();
            var next = 0;
            foreach (var parameter in method.GetParameters())
            {
                if (FromSettings(parameter.ParameterType))
                    values.Add(Settings(parameter.ParameterType));
                else if (parameter.IsOut)
                    values.Add(null);
                else if (next < arguments.Length)
                    values.Add(Convert(arguments[next++], parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType));
                else
                    values.Add(parameter.DefaultValue);
            }
            return values.ToArray();
        }

        private static readonly Lazy<List<Type>> types = new Lazy<List<Type>>(() =>
        {
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Concat(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.exe")))
            {
                try { Assembly.LoadFrom(file); } catch (BadImageFormatException) { }
            }
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null); } }).ToList();
        });

        // Every class of the start's folder, loaded and listed once.
        private static IEnumerable<Type> Types() => types.Value;

        private static Type FindType(string name)
        {
            return Types().FirstOrDefault(t => t.FullName == name) ?? Types().FirstOrDefault(t => t.Name == name)
                ?? throw new TypeLoadException("no class " + name);
        }

        /// <summary>
        /// Builds a class as the front end does: a string constructor argument gets the connection
        /// string of the class's database (the branch's, or "Payroll" for the notification
        /// service), a Languages gets the configured language, an interface gets
        /// the class that implements it, built the same way. A class the job needs twice, such as
        /// the context that a service's repository and unit of work share, is built once.
        /// </summary>
        private static object Create(Type type, Dictionary<Type, object> created)
        {
            if (created.TryGetValue(type, out var existing))
            {
                return existing;
            }
            if (type.IsInterface || type.IsAbstract)
            {
                type = Types().FirstOrDefault(t => type.IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract)
                    ?? throw new TypeLoadException("nothing implements " + type.FullName);
            }
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var connection = type.Namespace.StartsWith("NotificationService") ? ConfigurationManager.ConnectionStrings["Payroll"].ConnectionString
                : AppBranchProperties.BranchAppConnection;
            return created[type] = constructor.Invoke(constructor.GetParameters().Select(p =>
                p.ParameterType == typeof(string) ? connection
                : p.ParameterType == typeof(Languages) ? language
                : p.ParameterType == typeof(NotificationServiceModels.Languages) ? Enum.Parse(p.ParameterType, language.ToString())
                : FromSettings(p.ParameterType) ? Settings(p.ParameterType)
                : Create(p.ParameterType, created)).ToArray());
        }

        // A parameter that takes a command-line argument: not one from settings, nor an out parameter.
        private static bool Input(ParameterInfo parameter)
        {
            return !FromSettings(parameter.ParameterType) && !parameter.IsOut;
        }

        private static bool FromSettings(Type type)
        {
            return type == typeof(EmailSettings);
        }

        private static object Settings(Type type)
        {
            var settings = ConfigurationManager.AppSettings;
            return new EmailSettings
            {
                Host = settings["SmtpHost"],
                Port = int.Parse(settings["SmtpPort"]),
                FromAddress = settings["MailFrom"],
                DisplayName = settings["MailDisplayName"]
            };
        }

        private static object Convert(string text, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return text;
            if (text == "null") return null;
            if (target.IsEnum) return Enum.Parse(target, text, true);
            if (target == typeof(Guid)) return Guid.Parse(text);
            if (target == typeof(byte[])) return System.Convert.FromBase64String(text);
            if (target == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (target == typeof(int) && Enum.TryParse(text, true, out Languages named)) return (int)named;
            if (target.IsPrimitive || target == typeof(decimal)) return System.Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
            if (type == typeof(List<MailAddress>)) return text.Split(',').Select(a => new MailAddress(a.Trim())).ToList();
            if (type == typeof(List<Attachment>)) return text.Split(',').Select(f => new Attachment(f.Trim())).ToList();
            return JsonConvert.DeserializeObject(text, type);
        }

        private static string Print(object result)
        {
            if (result == null) return "null";
            if (result is string || result.GetType().IsPrimitive || result is decimal || result is DateTime || result.GetType().IsEnum)
                return System.Convert.ToString(result, CultureInfo.InvariantCulture);
            return JsonConvert.SerializeObject(result, Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }
}
