/*
 * Holds the error body the server returns with status 440, and turns ProtocolError values into
 * readable text by reading a DescriptionAttribute placed on the ProtocolError field whose name
 * matches the value's ToString(), falling back to that name.
 */
using System;
using System.Linq;
using System.Reflection;
using DRAVOFEN.Student.PC.Model;



namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// Parsed by Requester from a 440 response; once a handler sets IsTreated, RequestErrorHandler
    /// and Client stop passing it to further handlers.
    /// </summary>
    public class ApiError
    {
        public ProtocolError ErrorCode { get; set; }

        public string ErrorMessage { get; set; }

        public bool IsTreated { get; set; }
    }

    /// <summary>
    /// 描述
    /// </summary>
    public class DescriptionAttribute : Attribute
    {
        private string m_remark;
        public DescriptionAttribute(string desc)
        {
            m_remark = desc;
        }
        public string Description
        {
            get { return m_remark; }
            set { m_remark = value; }
        }
    }

    public static class ProtocolErrorEx
    {
        /// <summary>
        /// A call written as error.Descr() binds to this overload, since C# prefers the candidate
        /// that needs no omitted optional argument; it returns the name when no field or attribute
        /// is found.
        /// </summary>
        public static string Descr(this ProtocolError error)
        {
            Type t = typeof(ProtocolError);
            FieldInfo fi = t.GetField(error.ToString());
            if (fi == null)
                return error.ToString();

            object[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attrs == null || attrs.FirstOrDefault() == null)
                return error.ToString();
            return ((DescriptionAttribute)attrs.FirstOrDefault()).Description;
        }

        /// <summary>
        /// With isOnlyDesc true, a missing field or attribute yields an empty string instead of the
        /// name, letting callers tell the two cases apart.
        /// </summary>
        public static string Descr(this ProtocolError error, bool isOnlyDesc = false)
        {
            Type t = typeof(ProtocolError);
            FieldInfo fi = t.GetField(error.ToString());
            if (fi == null)
            {
                if (isOnlyDesc)
                {
                    return string.Empty;
                }
                return error.ToString();
            }

            object[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attrs == null || attrs.FirstOrDefault() == null)
            {
                if (isOnlyDesc)
                {
                    return string.Empty;
                }
                return error.ToString();
            }
            return ((DescriptionAttribute)attrs.FirstOrDefault()).Description;
        }
    }
}
