/*
 * Abstract base that holds the connection string and language given at construction for derived
 * repositories, plus a publicly settable OperationResult.
 */
using NotificationServiceModels;

namespace NotificationServiceBLL
{
    public abstract class BaseRepository
    {
        public int OperationResult { get; set; }
        protected Languages LanguageId { get; private set; }
        protected string ConnectionString { get; private set; }
        protected BaseRepository(string connectionString, Languages languageId)
        {
            ConnectionString = connectionString;
            LanguageId = languageId;
        }
    }
}
