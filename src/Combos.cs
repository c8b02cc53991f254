/*
 * Declares two three-member enums and Golem, a word with its unprocessed form and an end position.
 */
namespace Nikkud
{
    public enum HafanType { Yifal, Yifel, Yifol }
    public enum KalType { Paal, Pael, Paol }
    public struct Golem
    {
        public string Word;
        public string UnProcessedWord;
        public int WordEndPos;
    }
}
