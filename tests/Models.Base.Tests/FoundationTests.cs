using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Base.Resources;
using Xunit;

namespace Models.Base.Tests
{
    public class ValidationAttributeTests
    {
        private class Request
        {
            [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
            public string DateHijri { get; set; }

            public DateTime? FromDate { get; set; }

            [GreaterDate(EarlierDateField = nameof(FromDate), EnableEquality = true)]
            public DateTime? ToDate { get; set; }

            public DateTime? StartDate { get; set; }

            [GreaterDate(EarlierDateField = nameof(StartDate))]
            public DateTime? EndDate { get; set; }

            public int? MinSize { get; set; }

            [GreaterNumber(EarlierNumberField = nameof(MinSize))]
            public int? MaxSize { get; set; }

            public decimal From { get; set; }

            [GenericCompare(CompareToPropertyName = nameof(From), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
            public decimal To { get; set; }
        }

        private static List<string> Invalid(Request request)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(request, new ValidationContext(request), results, true);
            return results.SelectMany(r => r.MemberNames).ToList();
        }

        [Theory]
        [InlineData("1438/09/25", true)]
        [InlineData("1438/9/5", true)]
        [InlineData("", true)]
        [InlineData("1438/13/01", false)]
        [InlineData("25/09/1438", false)]
        [InlineData("1438-09-25", false)]
        public void HijriDate(string text, bool valid)
        {
            Assert.Equal(valid, !Invalid(new Request { DateHijri = text }).Contains(nameof(Request.DateHijri)));
        }

        [Fact]
        public void HijriDateMessageComesFromTheResource()
        {
            var results = new List<ValidationResult>();
            var request = new Request { DateHijri = "x" };
            Validator.TryValidateObject(request, new ValidationContext(request), results, true);
            Assert.Equal(ValidationMessageRes.MsgInvalidHijriDateFormat, results.Single().ErrorMessage);
            Assert.Equal("Invalid hijri date format", ValidationMessageRes.MsgInvalidHijriDateFormat);
        }

        [Fact]
        public void GreaterDateTakesEqualityOnlyWhenEnabled()
        {
            var day = new DateTime(2020, 1, 1);
            Assert.Empty(Invalid(new Request { FromDate = day, ToDate = day, StartDate = day, EndDate = day.AddDays(1) }));
            Assert.Equal(new[] { "EndDate" }, Invalid(new Request { StartDate = day, EndDate = day }));
            Assert.Equal(new[] { "ToDate" }, Invalid(new Request { FromDate = day, ToDate = day.AddDays(-1) }));
            Assert.Empty(Invalid(new Request { ToDate = day }));
        }

        [Fact]
        public void GreaterNumberAndGenericCompareRejectASmallerValue()
        {
            Assert.Empty(Invalid(new Request { MinSize = 5, MaxSize = 5, From = 2, To = 2 }));
            Assert.Equal(new[] { "MaxSize", "To" }, Invalid(new Request { MinSize = 5, MaxSize = 4, From = 2, To = 1 }));
            Assert.Empty(Invalid(new Request { MaxSize = 1 }));
        }

        [Fact]
        public void CommonResourcesAreShipped()
        {
            Assert.Equal("January", CommonRes.January);
        }
    }

    public class PagingTests
    {
        private class Row
        {
            public int Code { get; set; }

            public string Name { get; set; }
        }

        private static readonly IQueryable<Row> Rows = new[]
        {
            new Row { Code = 3, Name = "c" }, new Row { Code = 1, Name = "a" }, new Row { Code = 2, Name = "b" },
            new Row { Code = 5, Name = "e" }, new Row { Code = 4, Name = "d" }
        }.AsQueryable();

        [Fact]
        public void FiltersSortsAndCutsOnePage()
        {
            var result = Rows.ToPagingResult(new PagingRequest
            {
                Page = 2,
                PageSize = 2,
                Sort = new[] { new SortObject { ColumnName = "Code", SortDirection = SortDirection.Desc } },
                Filter = new[] { new FilterObject { ColumnName = "Code", Operator = "gt", Value = "1" } }
            });
            Assert.Equal(4, result.Total);
            Assert.Equal(new[] { 3, 2 }, result.Items.Select(r => r.Code));
        }

        [Fact]
        public void WithoutSortAnUnorderedQueryIsOrderedByTheFirstColumnAndAnOrderedOneKeepsItsOrder()
        {
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Rows.ToPagingResult(new PagingRequest()).Items.Select(r => r.Code));
            Assert.Equal(new[] { "e", "d" }, Rows.OrderByDescending(r => r.Name).ToPagingResult(new PagingRequest { PageSize = 2 }, 0).Items.Select(r => r.Name));
        }
    }
}
