namespace DRAVOFEN.Student.PC.ORM
{
    /// <summary>
    /// The map of T, looked up once per closed type.
    /// </summary>
    public static class ClassMapInfo<T>
    {
        public static readonly ClassMapInfo Instance = ClassMapInfo.GetOrAdd(typeof(T));
    }
}
