/*
 * Pairs an int location with a character, both as plain public fields.
 */
namespace Nikkud
{
    public struct IntAndChar
    {
        public int Location;
        public char Character;

    }
}
