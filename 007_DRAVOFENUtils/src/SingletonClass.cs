using System;

namespace DRAVOFEN.Utils
{
    /// <summary>
    /// One instance of T per process, created on first use of Instance; the new instance's
    /// OnCreateSingletonInstance runs once before any caller sees it.
    /// </summary>
    public abstract class SingletonClass<T> where T : SingletonClass<T>
    {
        private static readonly Lazy<T> m_Instance = new Lazy<T>(() =>
        {
            var instance = (T)Activator.CreateInstance(typeof(T), true);
            instance.OnCreateSingletonInstance();
            return instance;
        });

        public static T Instance
        {
            get { return m_Instance.Value; }
        }

        protected virtual void OnCreateSingletonInstance()
        {
        }
    }
}
