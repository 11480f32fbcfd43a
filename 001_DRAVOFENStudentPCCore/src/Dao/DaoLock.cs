/*
 * Hands out one lock object per exact path string; GetOrAdd creates it on first request and
 * returns that same object afterwards.
 */
using System.Collections.Concurrent;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class DaoLock
    {
        public static ConcurrentDictionary<string, object> m_Dict = new ConcurrentDictionary<string, object>();
        internal static object AcquireLock(string path)
        {
            return m_Dict.GetOrAdd(path, key=> { return new object(); });
        }
    }
}
