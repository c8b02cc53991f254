/*
 * Holds a word and a flag, both set once in the constructor and read-only afterwards.
 */
namespace Nikkud
{
    class MillaWithTehiliyot
    {
        public string Word { get; private set; }
        public bool Known { get; private set; }

        public MillaWithTehiliyot(string pWord, bool pKnown)
        {
            Word = pWord;
            Known = pKnown;
        }
    }
}
