/*
 * Hands out one shared, lazily created converter instance per converter type, cached in a static
 * dictionary that also serves as the lock.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.ORM.Converter
{
    public static class ConverterFactory
    {
        static Dictionary<Type, IFieldValueConverter> m_Dict
            = new Dictionary<Type, IFieldValueConverter>();

        public static IFieldValueConverter Get(Type type)
        {
            IFieldValueConverter converter;
            bool found;
            lock (m_Dict)
            {
                found = m_Dict.TryGetValue(type, out converter);
            }
            // The type check runs outside the lock, and the second lookup inside it makes sure
            // that two threads missing at once still store and return a single instance.
            if (!found)
            {
                if (!typeof(IFieldValueConverter).IsAssignableFrom(type))
                {
                    throw new ArgumentException("参数转换器必须从 IFieldValueConverter 派生");
                }
                lock (m_Dict)
                {
                    if (!m_Dict.TryGetValue(type, out converter))
                    {
                        // Activator.CreateInstance needs a public parameterless constructor; if it
                        // throws, the exception propagates and nothing is cached.
                        converter = (IFieldValueConverter)Activator.CreateInstance(type);
                        m_Dict[type] = converter;
                    }
                }
            }
            return converter;
        }
    }
}
