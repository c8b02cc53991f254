using System;

namespace Nikkud
{
    /// <summary>
    /// Word Record
    /// </summary>
    public struct WordsRecord
    {
        /// <summary>
        /// Record ID
        /// </summary>
        public int Id;
        /// <summary>
        /// Word
        /// </summary>
        public string Word;
        /// <summary>
        /// Dotted Word
        /// </summary>
        public string DottedWord;
        /// <summary>
        /// Last modified
        /// </summary>
        public DateTime LastUpdated;
    }
}
