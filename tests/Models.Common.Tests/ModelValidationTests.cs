using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Models.Common;
using Models.Common.Resources;
using Models.ConsolidatedDashboard;
using Models.ConsolidatedDashboard.Resources;
using Xunit;

namespace Models.Common.Tests
{
    public class ModelValidationTests
    {
        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        private static string[] Expected(System.Resources.ResourceManager resources, string errorKey) =>
            errorKey == null ? new string[0] : new[] { resources.GetString(errorKey) };

        private static MobileNotificationTemplateModel Template() =>
            new MobileNotificationTemplateModel { Title = "Payslip", Arabic_Title = "قسيمة", Body = "Ready", Arabic_Body = "جاهزة" };

        [Fact]
        public void RequiredAndMaxLengthRejectWithTheShippedMessages()
        {
            Assert.Empty(Errors(Template()));

            var missing = Template();
            missing.Title = null;
            Assert.Equal(new[] { "Title is Required" }, Errors(missing));

            var tooLong = Template();
            tooLong.Arabic_Title = new string('x', 151);
            Assert.Equal(new[] { MobileNotificationTemplateRes.Arabic_TitleExceededMaxLength }, Errors(tooLong));

            var branch = new BranchModel { Name = "Riyadh", Arabic_Name = "الرياض", DataBaseName = "HR", ServerName = "db", BranchColor = null };
            Assert.Equal(new[] { BranchRes.BranchColorRequired }, Errors(branch));
        }

        [Theory]
        [InlineData(1, 0, null)]
        [InlineData(0, 0, "SecurityGroupRequired")]   // no security group chosen
        [InlineData(1, -1, "SecurityLevelRequired")]
        public void RangesRejectUnchosenCodes(int securityGroupCode, int securityLevel, string errorKey)
        {
            var user = new SecurityUserModel
            {
                SecurityGroupCode = securityGroupCode, SecurityLevel = securityLevel, UserName = "admin",
                Password = "secret", Lang = "en", Name = "Admin", Arabic_Name = "مدير"
            };
            Assert.Equal(Expected(SecurityUserRes.ResourceManager, errorKey), Errors(user));
        }

        [Fact]
        public void CaptchaConfirmationMustMatch()
        {
            var login = new LoggedUser { SelectedBranchId = 1, UserName = "admin", Password = "secret", CaptchaInputText = "7Kq2", ConframCaptchaInputText = "7Kq2" };
            Assert.Empty(Errors(login));

            login.ConframCaptchaInputText = "7kq2";
            Assert.Equal(new[] { SecurityUserRes.MsgCaptchaCodeInvalid }, Errors(login));
        }

        [Theory]
        [InlineData("2024-03-01", "2024-03-31", "1445/08/20", null)]
        [InlineData("2024-03-01", "2024-03-01", "1445/08/20", null)]   // equal dates are allowed
        [InlineData("2024-03-01", "2024-02-28", "1445/08/20", "ToDateGreaterThanFromDate")]
        [InlineData("2024-03-01", "2024-03-31", "1445/13/01", "MsgInvalidHijriDateFormat")]  // no 13th Hijri month
        public void VotingPeriodEndsOnOrAfterItsStartWithValidHijriDates(string from, string to, string fromHijri, string errorKey)
        {
            var setting = new VoteSettingModel
            {
                EmployeeCount = 3, CandidacySetupCode = 1, FromDate = DateTime.Parse(from), ToDate = DateTime.Parse(to),
                FromDateHijri = fromHijri, ToDateHijri = "1445/09/20"
            };
            var resources = errorKey == "MsgInvalidHijriDateFormat" ? Base.Resources.ValidationMessageRes.ResourceManager : CandidacySetupRes.ResourceManager;
            Assert.Equal(Expected(resources, errorKey), Errors(setting));
        }

        [Theory]
        [InlineData(1, 2024, new[] { 5, 6 }, null)]
        [InlineData(1, 2024, new[] { 6, 7 }, "MonthsNotBetweenFromDateAndEndDate")]
        [InlineData(1, 2025, new int[0], "MsgYearShouldBeLethThanOrEqualYearEndOfDate")]
        [InlineData(2, 2024, new int[0], null)]
        [InlineData(2, 2023, new int[0], "MsgYearShouldBeEqualYearEndOfDate")]
        public void CandidacyMonthsAndYearStayWithinTheEndDate(int annualMonthly, int year, int[] months, string errorKey)
        {
            var setup = new CandidacySetupModel
            {
                Name = "Council", Arabic_Name = "مجلس", CandidacyTypeCode = 1, MaxCountCandidatesForSection = 5, AnnualMonthly = annualMonthly,
                FromDate = new DateTime(2024, 1, 1), ToDate = new DateTime(2024, 6, 30), FromDateHijri = "1445/06/19", ToDateHijri = "1445/12/24",
                Year = year, CandidacySetupMonths = months.Select(m => new CandidacySetupMonthModel { Month = m }).ToList()
            };
            Assert.Equal(Expected(CandidacySetupRes.ResourceManager, errorKey), Errors(setup));
        }

        [Theory]
        [InlineData(typeof(SecurityUserModel))]
        [InlineData(typeof(BranchModel))]
        [InlineData(typeof(Models.Personal.PositionModel))]
        [InlineData(typeof(Models.Dashboard.ChartModel))]
        public void EveryNamedResourceKeyIsShipped(Type anyTypeOfTheAssembly)
        {
            var missing = new List<string>();
            foreach (var property in anyTypeOfTheAssembly.Assembly.GetTypes().SelectMany(t => t.GetProperties()))
            {
                foreach (var display in property.GetCustomAttributes<DisplayAttribute>().Where(a => a.ResourceType != null))
                {
                    try { if (display.GetName() == null) missing.Add(display.ResourceType.Name + "." + display.Name); }
                    catch (InvalidOperationException) { missing.Add(display.ResourceType.Name + "." + display.Name); }
                }
                foreach (var rule in property.GetCustomAttributes<ValidationAttribute>().Where(a => a.ErrorMessageResourceType != null))
                {
                    var key = rule.ErrorMessageResourceType.GetProperty(rule.ErrorMessageResourceName, BindingFlags.Public | BindingFlags.Static);
                    if (key == null || key.GetValue(null) == null)
                    {
                        missing.Add(rule.ErrorMessageResourceType.Name + "." + rule.ErrorMessageResourceName);
                    }
                }
            }
            Assert.Empty(missing.Distinct());
        }

        [Theory]
        [InlineData(typeof(SecurityUserModel))]
        [InlineData(typeof(BranchModel))]
        [InlineData(typeof(Models.Personal.PositionModel))]
        [InlineData(typeof(Models.Dashboard.ChartModel))]
        [InlineData(typeof(Models.Base.Languages))]
        public void EveryResourceClassFindsAllItsStrings(Type anyTypeOfTheAssembly)
        {
            var missing = anyTypeOfTheAssembly.Assembly.GetTypes()
                .Where(t => t.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.Static) != null)
                .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)))
                .Where(p => p.GetValue(null) == null)
                .Select(p => p.DeclaringType.Name + "." + p.Name);
            Assert.Empty(missing);
        }

        [Theory]
        [InlineData(typeof(MobileNotificationTemplateRes), "TitleRequired", "Title is Required")]
        [InlineData(typeof(PaySlipPrivilegeRes), "BankTypeRequiredMsg", "bank type is required")]
        [InlineData(typeof(CircularsDecisionRes), "AttachmentsLabel", "Attachments")]
        [InlineData(typeof(DashboardRes), "ExpireDateLabel", "Expire Date")]
        [InlineData(typeof(SecurityUserRes), "UserNameRequired", "User name required")]
        public void ResourcesReturnTheShippedStrings(Type resourceType, string key, string text)
        {
            Assert.Equal(text, resourceType.GetProperty(key).GetValue(null));
        }
    }
}
