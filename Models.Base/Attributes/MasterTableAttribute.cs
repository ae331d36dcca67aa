using System;

namespace Models.Base
{
    /// <summary>
    /// Names the master table of an audited detail model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MasterTableAttribute : Attribute
    {
        public MasterTableAttribute(string name, string schema = "dbo")
        {
            Name = name;
            Schema = schema;
        }

        public string Name { get; }

        public string Schema { get; }
    }
}
