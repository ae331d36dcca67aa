using System;

namespace Models.Base
{
    /// <summary>
    /// Names the property of an audited detail model that holds its master's key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MasterTableForeignKeyAttribute : Attribute
    {
        public MasterTableForeignKeyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
