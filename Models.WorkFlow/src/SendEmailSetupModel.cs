/*
 * Holds reminder and escalation email settings for one request type, mapped to
 * dbo.WF_SendEmailSetup with SendEmailSetupCode as its key. A first level has an hour window from
 * and to, repeat-reminder hours and BCC and CC addresses. An upper level takes over after a set
 * number of hours, goes to a user type and has its own BCC and CC. The class also holds an
 * auto-approval switch with a day count.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [Table("WF_SendEmailSetup", Schema = "dbo")]
    [PrimaryKey("SendEmailSetupCode")]
   public class SendEmailSetupModel :IAuditModel
    {
        public int? SendEmailSetupCode { get; set; }
       public int RequestTypeId { get; set; }

       /// <summary>
       /// The hour limits are nullable doubles, so an hour count can be fractional, such as 1.5, or
       /// left unset.
       /// </summary>
       [Display(ResourceType = typeof(RequestTypeRes), Name = "FLevelFromHourCountLabel")]
       public double? FLevelFromHourCount { get; set; }
       [Display(ResourceType = typeof(RequestTypeRes), Name = "FLevelToHourCountLabel")]
       public double? FLevelToHourCount { get; set; }
        [Display(ResourceType = typeof(RequestTypeRes), Name = "FLevelHoursRepeatReminderLabel")]
       public string FLevelHoursRepeatReminder { get; set; } //ساعة 

       [Display(ResourceType = typeof(RequestTypeRes), Name = "FLevelBccLabel")]
       public string FLevelBcc { get; set; }
       [Display(ResourceType = typeof(RequestTypeRes), Name = "FLevelCCLabel")]
       public string FLevelCC { get; set; }
        [Display(ResourceType = typeof(RequestTypeRes), Name = "ToUpLevelUserAfterHourCountLabel")]

       public double? ToUpLevelUserAfterHourCount { get; set; }// ساعة ارسال الى المستوي الاعلى 
           [Display(ResourceType = typeof(RequestTypeRes), Name = "ToUpLevelUserTypeCodeLabel")]
           public int? ToUpLevelUserTypeCode { get; set; }
        //الي من
        [Display(ResourceType = typeof(RequestTypeRes), Name = "UpLevelBccLabel")]
        public string UpLevelBcc { get; set; }
        [Display(ResourceType = typeof(RequestTypeRes), Name = "UpLevelCCLabel")]
        public string UpLevelCC { get; set; }

       /// <summary>
       /// Each List&lt;int&gt; sits beside a string field of similar name, such as FLevelBccs
       /// beside FLevelBcc. Nothing in this class converts between the two, so code that uses both
       /// must keep them in step.
       /// </summary>
       public List<int> HoursRepeat { get; set; }

       public List<int> FLevelBccs { get; set; }
       public List<int> FLevelCCs { get; set; }
       public List<int> UpLevelBccs { get; set; }
       public List<int> UpLevelCCs { get; set; }
        [Display(ResourceType = typeof(RequestTypeRes), Name = "AutoApprovalRequestLabel")]
        public bool AutoApprovalRequest { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes), Name = "AutoApprovalDayesCountLabel")]
        public int? AutoApprovalDaysCount { get; set; } // عدد الايام 
    }
}
