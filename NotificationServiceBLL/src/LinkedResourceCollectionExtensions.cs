using System.Collections.Generic;
using System.Net.Mail;

namespace NotificationServiceBLL
{
    /// <summary>
    /// AddRange for the mail's linked images, which ExtentionMethods took from Kendo.Mvc.Extensions
    /// (Telerik's UI for ASP.NET MVC, not part of this service).
    /// </summary>
    internal static class LinkedResourceCollectionExtensions
    {
        public static void AddRange(this LinkedResourceCollection collection, IEnumerable<LinkedResource> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}
