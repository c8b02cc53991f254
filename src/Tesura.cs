using System.Linq;
using System.Windows.Forms;

namespace Nikkud
{
    /// <summary>
    /// Tesura includes  methods that implements the hebrew dotiing rules
    /// </summary>
    class Tesura
    {
        /// <summary>
        /// get GUF by the first char of a word
        /// </summary>
        /// <param name="pFirstChar"></param>
        /// <returns></returns>
        public static Guf GetGufOfWordStartWithEthan(char pFirstChar)
        {
            // Any first letter other than י, נ or ת falls back to Medabber.
            Guf myGuf = Guf.Medabber;
            if (pFirstChar == 'י')
                myGuf = Guf.Nistar;
            else
                if (pFirstChar == 'נ')
                    myGuf = Guf.Medabberim;
                else
                    if (pFirstChar == 'ת')
                        myGuf = Guf.Nocheah;
            return myGuf;
        }

        /// <summary>
        /// An Shaped words use an heavy Nikud structure.
        /// We include this Binyanim for the First character doting
        /// </summary>
        /// <param name="pBinyan"></param>
        /// <returns></returns>
        public static bool IsHeavyBinyan(Binyan pBinyan)
        {
            return pBinyan == Binyan.Piel || pBinyan == Binyan.Pual || pBinyan == Binyan.Hitpael;
        }

        /// <summary>
        /// We group the Hebrew Shorashim by structure
        /// we later use this grouping to find the right mishkal
        /// according to each Shoresh
        /// </summary>
        /// <param name="pShoresh"></param>
        /// <returns></returns>
        public static Gizra GetGizra(string pShoresh)
        {
            // Order matters: length 4 wins first, then a final ה is tested before the first-letter
            // checks, so a root starting with נ and ending in ה is HafanNala, not Hafan. An empty
            // string throws at Last(), and strings shorter than 3 letters can throw where [1] or
            // [2] is read.
            if (pShoresh.Length == 4)
                return Gizra.Meruba;
            else if (pShoresh.Last() == 'ה')
                if (pShoresh[0] == 'נ')
                    return Gizra.HafanNala;
                else
                    return Gizra.Nala;
            else if (pShoresh[0] == 'ח')
                return Gizra.Hafan;
            else if (pShoresh[0] == 'י')
                if (pShoresh[1] == 'צ' && Dot.IsBikatGer(pShoresh[2]))
                    return Gizra.Hafis;
                else return Gizra.Nafi;
            else if (pShoresh[0] == 'נ')
                return Gizra.Hafan;
            else if (pShoresh[1] == pShoresh[2])
                return Gizra.Naa;
            else if (pShoresh[1] == 'ו')
                return Gizra.Nau;
            else return Gizra.Shalem;
        }

        /// <summary>
        /// check If the word is a noun and not a a verb
        /// </summary>
        /// <param name="pWord"></param>
        /// <returns>Is the word of shem or not</returns>
        public static bool IsShem(Milla pWord)
        {
            // The casts run only after Kind is found to be Poal, so other kinds are never cast; a
            // Poal counts as a noun only in Benoni, ShemHapoal or ShemPeula.
            return pWord.Kind == Sug.Shem ||
                (pWord.Kind == Sug.Poal && (((Poal)pWord).Zeman == Zeman.Benoni || ((Poal)pWord).Zeman == Zeman.ShemHapoal || ((Poal)pWord).Zeman == Zeman.ShemPeula));
        }
    }
}
