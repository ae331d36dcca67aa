using Models.Base;

namespace BLL.Base
{
    /// <summary>
    /// A repository is created with the connection string of its database and the user's language.
    /// </summary>
    public abstract class BaseRepository
    {
        protected BaseRepository(string connectionString, Languages language)
        {
            ConnectionString = connectionString;
            LanguageId = language;
        }

        protected string ConnectionString { get; private set; }

        protected Languages LanguageId { get; private set; }

        /// <summary>
        /// The result of the last operation: the rows saved, or a code the repository gives.
        /// </summary>
        public int OperationResult { get; set; }
    }
}
