/*
 * Sets a class's table name; a blank Name makes ClassMapInfo derive the name from the type
 * instead.
 */
using System;

namespace DRAVOFEN.Student.PC.ORM.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TableAttribute:System.Attribute
    {
        public string Name
        {
            get;
            set;
        }
    }
}
