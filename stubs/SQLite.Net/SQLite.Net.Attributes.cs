// Stand-in for SQLite.Net-PCL's mapping attributes, which no package source serves here.
// Metadata only: DbManager maps the tables with sqlite-net-pcl, which does not read them.
using System;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultAttribute : Attribute
    {
        public DefaultAttribute(bool usePropertyValue, object value)
        {
            UsePropertyValue = usePropertyValue;
            Value = value;
        }

        public bool UsePropertyValue { get; }

        public object Value { get; }
    }
}
