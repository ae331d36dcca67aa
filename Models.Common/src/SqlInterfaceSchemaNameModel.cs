/*
 * Pairs an integer ID with a schema name string.
 */
namespace Models.Common
{
    public class SqlInterfaceSchemaNameModel
    {
        public int ID { get; set; }
        public string SchemaName { get; set; }
    }
}
