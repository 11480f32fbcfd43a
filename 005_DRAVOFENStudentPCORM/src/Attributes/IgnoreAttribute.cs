/*
 * A marker with no members; ClassMapInfo leaves properties that carry it out of the column
 * mapping.
 */
using System;

namespace DRAVOFEN.Student.PC.ORM.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IgnoreAttribute : Attribute
    {
    }
}
