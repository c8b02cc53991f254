using System;
using System.Linq;

namespace Nikkud
{
    /// <summary>
    /// Noun entry. Tehiliyot holds the undotted prefix letters, taken from the difference in length
    /// between NotDotted and OriginalNotDotted.
    /// </summary>
    internal class Noun : Milla
    {
        public override Sug Kind
        {
            get
            {
                return Sug.Shem;
            }
        }

        public Noun(string pNotDotted, string pDotted, DateTime pLastUpdated, שיוך pShiyuch)
        {
            NotDotted = pNotDotted;
            Dotted = pDotted;
            OriginalDotted = pDotted;
            OriginalNotDotted = pNotDotted;
            Tehiliyot = "";
            DottedTehiliyot = "";
            LastUpdated = pLastUpdated;
            Shiyuch = pShiyuch;
        }

        /// <summary>
        /// Works out Shiyuch from the strings. A space gives RasheTevoth. A dotted form longer than
        /// the undotted one gives Kisur when the undotted form is a prefix of it, or one letter
        /// matching the first dotted letter, and gives Bituy otherwise. Equal lengths give Full.
        /// </summary>
        public Noun(string pNotDotted, string pDotted, DateTime pLastUpdated) // Constructor used for forms that aren't in a position to add the shiyuch at call time, such as the modification list
        {
            NotDotted = pNotDotted;
            Dotted = pDotted;
            OriginalDotted = pDotted;
            OriginalNotDotted = pNotDotted;
            Tehiliyot = "";
            DottedTehiliyot = "";
            LastUpdated = pLastUpdated;

            if (pDotted.Contains(' '))
                Shiyuch = שיוך.RasheTevoth;
            else if (NotDotted.Length < Dot.WithoutDots(pDotted).Length) // if original dotted word isn't notdotted
            {
                if (NotDotted.Length == 1 && (pDotted[0] == NotDotted[0]) || Dot.WithoutDots(pDotted).StartsWith(NotDotted))
                    Shiyuch = שיוך.Kisur; // If original dotted word's not dotted is of one letter only then tehiliyot only will be "ka" with pattach. Also, if it only appends (such as "mishkal" and "mishkalei" with JoinedAfterKisur).
                else Shiyuch = שיוך.Bituy; // if joined without " ", with dagesh
            }
            else Shiyuch = שיוך.Full; // Not dotted word is full
        }

        public Noun(string pNotDotted, string pDotted, string pOriginalNotDotted, string pOriginalDotted, DateTime pLastUpdated)
        {
            NotDotted = pNotDotted;
            Dotted = pDotted;
            OriginalDotted = pOriginalDotted;
            // Shiyuch is still its default here, since this constructor never assigns it.
            if (!pNotDotted.EndsWith("'") || Shiyuch == שיוך.Full)
            {
                // The prefix letters are the leading part of pNotDotted beyond the original. For
                // example, with NotDotted "ובית" and original "בית", Tehiliyot is "ו". This
                // assumes pNotDotted is at least as long as pOriginalNotDotted.
                Tehiliyot = pNotDotted.Substring(0, pNotDotted.Length - pOriginalNotDotted.Length);
                DottedTehiliyot = FindDottedTehiliyot();
            }
            else
            {
                DottedTehiliyot = "";
                Tehiliyot = "";
            }
            LastUpdated = pLastUpdated;
            OriginalNotDotted = pOriginalNotDotted;
        }

        public Noun(string פ_לא_מנוקדת, string פ_מנוקדת, string פ_לא_מנוקדת_מקור, string פ_מנוקדת_מקור, DateTime פ_עדכון_אחרון, Boolean פ_נגמר_בגרש, שיוך פ_שיוך, Boolean IsBgdKftWithoutDagesh, Boolean pKnown)
        {
            NotDotted = פ_לא_מנוקדת;
            Dotted = פ_מנוקדת;
            OriginalDotted = פ_מנוקדת_מקור;
            Shiyuch = פ_שיוך;
            BgdKftWithoutDagesh = IsBgdKftWithoutDagesh;
            Known = pKnown;
            if (!פ_נגמר_בגרש || Shiyuch == שיוך.Full) // In the case of RasheTevoth, NotDotted will end with a Geresh, like in "a'b'rec'".
            {
                Tehiliyot = פ_לא_מנוקדת.Substring(0, פ_לא_מנוקדת.Length - פ_לא_מנוקדת_מקור.Length);
                DottedTehiliyot = FindDottedTehiliyot();
            }
            else
            {
                DottedTehiliyot = "";
                Tehiliyot = "";
            }
            LastUpdated = פ_עדכון_אחרון;
            OriginalNotDotted = פ_לא_מנוקדת_מקור;
        }

        /// <summary>
        /// The copy passes Shiyuch == Kisur as the ends-with-geresh flag, so Kisur copies without
        /// Full get empty prefixes.
        /// </summary>
        public override Milla Shichpul()
        {
            Noun Shichpul;
            Shichpul = new Noun(NotDotted, Dotted, OriginalNotDotted, OriginalDotted, LastUpdated, Shiyuch == שיוך.Kisur, Shiyuch, BgdKftWithoutDagesh, Known);
            return Shichpul;
        }
    }
}
