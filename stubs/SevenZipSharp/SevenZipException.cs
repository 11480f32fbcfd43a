// Stand-in for SevenZipSharp's exceptions: SevenZipException for an archive that cannot be
// opened, ExtractionFailedException for an entry that cannot be extracted.
using System;

namespace SevenZip
{
    [Serializable]
    public class SevenZipException : Exception
    {
        public SevenZipException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    [Serializable]
    public class ExtractionFailedException : SevenZipException
    {
        public ExtractionFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
