using System;

namespace PriveBex.Dal
{
    /// <summary>
    /// Names the table column that a model property maps to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SqliteColumnAttribute : Attribute
    {
        public string Name { get; }

        public SqliteColumnAttribute(string name)
        {
            Name = name;
        }
    }
}
