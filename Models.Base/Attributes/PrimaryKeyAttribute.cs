using System;

namespace Models.Base
{
    /// <summary>
    /// Names the key property of an audited model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(params string[] names)
        {
            Name = names[0];
        }

        public string Name { get; }
    }
}
