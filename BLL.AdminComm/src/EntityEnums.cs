namespace BLL.AdminComm
{
    /// <summary>
    /// Codes of the AdminComm lookup tables, one name per code. The code names the same codes in
    /// several ways (Constants, Enum, Enums, ApplicationEnums, DataModel.CodeHelper ...); those
    /// below point here. Numbers come from the literals and comments of the repositories.
    /// </summary>
    public static class EntityEnums
    {
        /// <summary>AC_TransactionStatus (also the codes of AC_TransactionReply.ReplyStatusCode).</summary>
        public enum TransactionStatus
        {
            Draft = 1,        // with its creator ("مسودة")
            Transferred = 2,  // with the kind-2 (management) authority of its location ("محولة")
            WithCeo = 3,      // with the kind-1 authority
            Replied = 4,      // sent on to the target authorities, pending their replies
            Closed = 5,
            Returned = 6,     // back with the creator
            Finished = 7
        }

        /// <summary>AC_Authority.AuthorityKind.</summary>
        public enum AuthorityKind : byte
        {
            Manager = 1,
            User = 2,
            Authority = 3
        }

        /// <summary>Search modes (SrchACMode / acMode).</summary>
        public enum ACMode
        {
            FurtherActions = 26,
            OutMail = 27
        }
    }

    public static class Constants
    {
        public static class TransactionStatus
        {
            public const int New = (int)EntityEnums.TransactionStatus.Draft;
            public const int Pending = (int)EntityEnums.TransactionStatus.Transferred;
            public const int Finish = (int)EntityEnums.TransactionStatus.Replied;
            public const int Discarded = (int)EntityEnums.TransactionStatus.Returned;
            public const int RejectFinish = (int)EntityEnums.TransactionStatus.Finished;
        }

        public static class AuthorityKind
        {
            public const byte Location = (byte)EntityEnums.AuthorityKind.Manager;
            public const byte Ministry = (byte)EntityEnums.AuthorityKind.User;
            public const byte Supreme = (byte)EntityEnums.AuthorityKind.Authority;
        }

        public static class Modes
        {
            public const int PerformingTheTransaction = (int)EntityEnums.ACMode.FurtherActions;
        }

        public static class OperationResultCodes
        {
            public const int Success = 1;
            public const int RepliedTransactionCanNotBeDeleted = -1;
        }
    }

    public enum TransactionStatus
    {
        EarlyState = EntityEnums.TransactionStatus.Draft,
        RejectByACManager = EntityEnums.TransactionStatus.Transferred,
        RejectByCEO = EntityEnums.TransactionStatus.WithCeo,
        Referrence = EntityEnums.TransactionStatus.Returned
    }

    public enum ReplyStatus
    {
        EarlyState = EntityEnums.TransactionStatus.Draft,
        RejectByACManager = EntityEnums.TransactionStatus.Transferred,
        RejectByCEO = EntityEnums.TransactionStatus.WithCeo,
        Referrence = EntityEnums.TransactionStatus.Returned
    }

    public enum ReplyStatusType
    {
        FollowReply = EntityEnums.TransactionStatus.Returned
    }

    public enum EnumTransactionStatus
    {
        Claesed = EntityEnums.TransactionStatus.Closed
    }

    public enum TransactionTransactionStatus
    {
        Draft = EntityEnums.TransactionStatus.Draft,
        OpenSave = EntityEnums.TransactionStatus.Transferred,
        ApprovedToPublic = EntityEnums.TransactionStatus.Replied,
        ApprovedToEntity = EntityEnums.TransactionStatus.Closed,
        Closed = EntityEnums.TransactionStatus.Finished
    }

    public static class Enum
    {
        public enum TransactionStatus
        {
            DiscardedByCreator = EntityEnums.TransactionStatus.Draft,
            CancelledByCreator = EntityEnums.TransactionStatus.Transferred,
            CirculatedForAction = EntityEnums.TransactionStatus.Replied,
            Archived = EntityEnums.TransactionStatus.Closed,
            SolvedAndDignified = EntityEnums.TransactionStatus.Finished
        }

        public enum ACMode
        {
            ZirsaziAgents = EntityEnums.ACMode.FurtherActions
        }

        /// <summary>AC_PriorityDegree.CalculationOfReminderDuration.</summary>
        public enum CalculationOfReminderDuration
        {
            AfterSendingTransaction = 1
        }

        public enum YesOrNo
        {
            YesOK = 1
        }
    }

    public static class Enums
    {
        public enum TransactionStatus
        {
            Received = EntityEnums.TransactionStatus.Closed
        }
    }

    public static class ApplicationEnums
    {
        public enum TransactionStatus
        {
            New = EntityEnums.TransactionStatus.Transferred,
            NewAccepted = EntityEnums.TransactionStatus.Transferred,
            Delayed = EntityEnums.TransactionStatus.WithCeo,
            Referral = EntityEnums.TransactionStatus.WithCeo,
            Skipped = EntityEnums.TransactionStatus.Replied,
            Closed = EntityEnums.TransactionStatus.Closed
        }

        public enum ReplyStatus
        {
            NotReplayed = EntityEnums.TransactionStatus.Transferred
        }
    }

    public static class DataModel
    {
        public static class CodeHelper
        {
            public enum TransactionStatusCode
            {
                Referral = EntityEnums.TransactionStatus.Transferred,
                Completing = EntityEnums.TransactionStatus.Replied,
                NeedReview = EntityEnums.TransactionStatus.Returned
            }

            public enum ReplyStatusCode
            {
                SendNewAction = EntityEnums.TransactionStatus.Draft,
                CollectiveOneLetter = EntityEnums.TransactionStatus.Transferred,
                DividedTransact = EntityEnums.TransactionStatus.Replied,
                IncomingTransactionIntoBox = EntityEnums.TransactionStatus.Returned
            }
        }
    }

    public enum AuthorityKind : byte
    {
        Registry = EntityEnums.AuthorityKind.Manager,
        Department = EntityEnums.AuthorityKind.User
    }

    public static class Command
    {
        public enum AceessPermissionKinds
        {
            Management = EntityEnums.AuthorityKind.User
        }
    }

    public enum MessageSubject
    {
        CEO_Comment = EntityEnums.AuthorityKind.Manager
    }

    public enum ACMode
    {
        Master = EntityEnums.ACMode.FurtherActions
    }

    public enum ACSearchMode
    {
        OutMail = EntityEnums.ACMode.OutMail
    }

    /// <summary>AC_TransactionEnquiry.Status.</summary>
    public enum Enquiry_Status
    {
        Pending = 1,
        Closed = 3
    }

    public enum EnquiryStatus
    {
        Closed = Enquiry_Status.Closed
    }

    /// <summary>FieldCode of the dashboard's transaction statistics.</summary>
    public enum EnumTransactionStatistics
    {
        PENDING = 1,
        ENQUIRYCLOSED = 2,
        OPENENQUIRY = 3
    }

    public enum EnumPendingTransactionsStatistics
    {
        PENDINGFROME = 1,
        PENDINGFROMOTHERS = 2
    }

    /// <summary>OperationResult values of the repositories, as the other repositories set them.</summary>
    public enum RepositoryActionResult
    {
        NoChanges = 1,
        RelatedRecordFound = -1
    }

    public static class CommonEnums
    {
        /// <summary>ConfigCategory codes.</summary>
        public enum ConfigParameterCategories : byte
        {
            Mail = 1
        }
    }
}
