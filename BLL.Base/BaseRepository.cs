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
    }
}
