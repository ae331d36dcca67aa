using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A term and condition as the common repositories read and save it.
    /// </summary>
    public class TermAndConditionModel
    {
        public string Attachment { get; set; }

        public bool Closed { get; set; }

        public bool CanEdit { get; set; }

        public DateTime? CreationDate { get; set; }

        public string Subject { get; set; }

        public int TermsAndConditionsId { get; set; }
    }
}
