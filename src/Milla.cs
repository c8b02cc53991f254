/*
 * Abstract base for one candidate word: it holds the dotted and undotted forms and their
 * originals, a prefix (Tehiliyot) and that prefix's dotted form, a Shiyuch category, several flags
 * and a link to the preceding word. Subclasses supply Kind and Shichpul. AddDageshKal changes
 * Dotted, so it recomputes DottedTehiliyot from Dotted straight after. CompareTo ranks two
 * candidates by a chain of tie-breakers: Shiyuch, a dagesh in the second character, agreement with
 * PreviousMilla, prefix letters, update times, prefix dotting and Known, and finally binyan and
 * time data when both are Poal.
 */
using System;
using System.Linq;

namespace Nikkud
{
    /// <summary>
    /// Implements the non-generic IComparable, so sorting a collection of these puts the candidates
    /// with negative CompareTo results first.
    /// </summary>
    abstract class Milla : IComparable
    {
        #region Fields
        private string dotted;
        private string notDotted;
        private string originalDotted;
        private string originalNotDotted;
        /// <summary>
        /// Holds the prefix letters without points. FindDottedTehiliyot treats its length as the
        /// number of base letters to take from the start of Dotted.
        /// </summary>
        private string tehiliyot;
        /// <summary>
        /// Holds the prefix with its points. CompareTo reads index 1 of this value, expecting the
        /// first prefix letter's point there.
        /// </summary>
        private string dottedTehiliyot;
        /// <summary>
        /// In CompareTo a later value ranks a candidate earlier.
        /// </summary>
        private DateTime lastUpdated;
        private שיוך shiyuch;
        private bool mayDelete = false;
        private bool bgdKftWithoutDagesh = false;
        private bool known = false;
        private bool asking = false;
        /// <summary>
        /// CompareTo uses this link to prefer candidates that match the preceding word's Kind,
        /// Zeman or Guf.
        /// </summary>
        private Milla previousMilla = null;
        #endregion Fields

        #region Properties
        public string Dotted { get { return dotted; } internal set { dotted = value; } }
        public string NotDotted { get { return notDotted; } internal set { notDotted = value; } }
        public string OriginalDotted { get { return originalDotted; } internal set { originalDotted = value; } }
        public string OriginalNotDotted { get { return originalNotDotted; } internal set { originalNotDotted = value; } }
        public string Tehiliyot { get { return tehiliyot; } internal set { tehiliyot = value; } }
        internal string DottedTehiliyot { get { return dottedTehiliyot; } set { dottedTehiliyot = value; } }
        public DateTime LastUpdated { get { return lastUpdated; } internal set { lastUpdated = value; } }
        public שיוך Shiyuch { get { return shiyuch; } internal set { shiyuch = value; } }
        public bool MayDelete { get { return mayDelete; } set { mayDelete = value; } }
        public bool BgdKftWithoutDagesh { get { return bgdKftWithoutDagesh; } set { bgdKftWithoutDagesh = value; } }
        public bool Known { get { return known; } set { known = value; } }
        public bool Asking { get { return asking; } set { asking = value; } }
        public Milla PreviousMilla { get { return previousMilla; } set { previousMilla = value; } }
        /// <summary>
        /// Whenever CompareTo sees Sug.Poal here it casts the object to Poal, so a subclass
        /// reporting Poal must be a Poal.
        /// </summary>
        public abstract Sug Kind { get; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// WordProperties calls this on the word it receives and shows the returned object instead
        /// of the one passed in.
        /// </summary>
        public abstract Milla Shichpul();
        internal void AddDageshKal()
        {
            // Inserts the dagesh point straight after the first character: a word made of letters
            // A, B and C becomes A, the point, B, C.
            Dotted = Dotted[0] + 'ּ'.ToString() + Dotted.Substring(1);
            // Dotted now has an extra point, so the dotted prefix is rebuilt. Otherwise
            // CompareTo's index-1 dagesh checks on DottedTehiliyot would read the old form.
            DottedTehiliyot = FindDottedTehiliyot();
        }
        /// <summary>
        /// Builds the dotted prefix by walking Dotted. Each outer pass copies one base letter and
        /// then every following character for which Dot.IsNikkud is true. For a two-letter prefix
        /// and a Dotted of L1, p, L2, p, p, L3, the result is L1, p, L2, p, p. An empty Tehiliyot
        /// gives "".
        /// </summary>
        internal string FindDottedTehiliyot()
        {
            string dTehiliyot = "";
            int i = 0;
            // Counts the prefix letters copied, as i also counts their points.
            int letters = 0;
            while (letters < Tehiliyot.Length)
            {
                dTehiliyot += Dotted[i];
                i++;
                letters++;
                // Absorbs all points after the letter, so the next outer pass starts on a base
                // letter.
                while (Dot.IsNikkud(Dotted[i]))
                {
                    dTehiliyot += Dotted[i];
                    i++;
                }
            }
            return dTehiliyot;
        }
        /// <summary>
        /// Each stage runs only while retVal is still 0, so the first stage that separates the two
        /// words decides the order.
        /// </summary>
        public int CompareTo(object obj)
        {
            // CompareTo returns an integer that indicates whether the current instance
            // precedes, follows, or occurs in the same position in the sort order as
            // the compareTo object.
            Milla m = (Milla)obj;
            int retVal = 0;

            // Ranks Full first, then RasheTevoth, then Bituy, then everything else. For example,
            // with this as Bituy and m as RasheTevoth, the two Full tests fail and the fourth test
            // gives 1, so m comes first.
            if (Shiyuch == שיוך.Full && m.Shiyuch != שיוך.Full)
            {
                retVal = -1;
            }
            else if (Shiyuch != שיוך.Full && m.Shiyuch == שיוך.Full)
            {
                retVal = 1;
            }
            else if (Shiyuch == שיוך.RasheTevoth && m.Shiyuch != שיוך.RasheTevoth)
            {
                retVal = -1;
            }
            else if (Shiyuch != שיוך.RasheTevoth && m.Shiyuch == שיוך.RasheTevoth)
            {
                retVal = 1;
            }
            else if (Shiyuch == שיוך.Bituy && m.Shiyuch != שיוך.Bituy)
            {
                retVal = -1;
            }
            else if (Shiyuch != שיוך.Bituy && m.Shiyuch == שיוך.Bituy)
            {
                retVal = 1;
            }

            if (retVal == 0)
            {
                // Skipped when this word starts with ו. Otherwise, if both words have at least two
                // characters, the one with a dagesh as its second character ranks first.
                if (Dotted[0] != 'ו')
                {
                    if (Dotted.Length > 1 && m.Dotted.Length > 1)
                    {
                        if (Dotted[1] == 'ּ' && m.Dotted[1] != 'ּ')
                        {
                            retVal = -1;
                        }
                        else if (Dotted[1] != 'ּ' && m.Dotted[1] == 'ּ')
                        {
                            retVal = 1;
                        }
                    }
                }

                if (retVal == 0)
                {
                    // Applies only when there is a previous word and this word's prefix starts
                    // with ו. A candidate sharing the previous word's Kind ranks first. If the
                    // previous word is Poal, that candidate also has to share its Zeman or its
                    // Guf.
                    if (PreviousMilla != null && Tehiliyot.StartsWith("ו"))
                    {
                        if (Kind == PreviousMilla.Kind && m.Kind != PreviousMilla.Kind)
                        {
                            if (PreviousMilla.Kind == Sug.Poal)
                            {
                                if (((Poal)this).Zeman == ((Poal)PreviousMilla).Zeman || ((Poal)this).Guf == ((Poal)PreviousMilla).Guf)
                                {
                                    retVal = -1;
                                }
                            }
                            else
                                retVal = -1;
                        }
                        else if (Kind != PreviousMilla.Kind && m.Kind == PreviousMilla.Kind)
                        {
                            if (PreviousMilla.Kind == Sug.Poal)
                            {
                                if (((Poal)m).Zeman == ((Poal)PreviousMilla).Zeman || ((Poal)m).Guf == ((Poal)PreviousMilla).Guf)
                                {
                                    retVal = 1;
                                }
                            }
                            else
                                retVal = 1;
                        }
                        else if (PreviousMilla.Kind == Sug.Poal && Kind == Sug.Poal && m.Kind == Sug.Poal)
                        {
                            if (((Poal)this).Zeman == ((Poal)PreviousMilla).Zeman && ((Poal)m).Zeman != ((Poal)PreviousMilla).Zeman)
                            {
                                retVal = -1;
                            }
                            else if (((Poal)this).Zeman != ((Poal)PreviousMilla).Zeman && ((Poal)m).Zeman == ((Poal)PreviousMilla).Zeman)
                            {
                                retVal = 1;
                            }
                            else if (((Poal)this).Guf == ((Poal)PreviousMilla).Guf && ((Poal)m).Guf != ((Poal)PreviousMilla).Guf)
                            {
                                retVal = -1;
                            }
                            else if (((Poal)this).Guf != ((Poal)PreviousMilla).Guf && ((Poal)m).Guf == ((Poal)PreviousMilla).Guf)
                            {
                                retVal = 1;
                            }
                        }
                    }
                }

                if (retVal == 0)
                {
                    // Only the first matching prefix block runs, in this order: מ, then ל after a
                    // Poal, then plain ל, then כ. In the מ, ל and כ blocks the candidate for which
                    // Tesura.IsShem is true ranks first.
                    if (Tehiliyot.Contains('מ') || m.Tehiliyot.Contains('מ'))
                    {
                        #region mem
                        if (Tesura.IsShem(this) && !Tesura.IsShem(m))
                        {
                            retVal = -1;
                        }
                        else if (!Tesura.IsShem(this) && Tesura.IsShem(m))
                        {
                            retVal = 1;
                        }
                        #endregion mem
                    }
                    else if (PreviousMilla != null && PreviousMilla.Kind == Sug.Poal && Dotted[0] == 'ל')
                    {
                        #region Shem Hapoal
                        if (Kind == Sug.Poal && m.Kind == Sug.Poal)
                        {
                            if (((Poal)this).Zeman == Zeman.ShemHapoal && ((Poal)m).Zeman != Zeman.ShemHapoal)
                            {
                                retVal = -1;
                            }
                            else if (((Poal)m).Zeman == Zeman.ShemHapoal && ((Poal)this).Zeman != Zeman.ShemHapoal)
                            {
                                retVal = 1;
                            }
                        }
                        else if (Kind == Sug.Poal)
                        {
                            if (((Poal)this).Zeman == Zeman.ShemHapoal)
                            {
                                retVal = -1;
                            }
                        }
                        else if (m.Kind == Sug.Poal)
                        {
                            if (((Poal)m).Zeman == Zeman.ShemHapoal)
                            {
                                retVal = 1;
                            }
                        }
                        #endregion Shem Hapoal
                    }
                    else if (Tehiliyot.Contains('ל') || m.Tehiliyot.Contains('ל'))
                    {
                        #region lamed
                        if (Tesura.IsShem(this) && !Tesura.IsShem(m))
                        {
                            retVal = -1;
                        }
                        else if (!Tesura.IsShem(this) && Tesura.IsShem(m))
                        {
                            retVal = 1;
                        }
                        #endregion lamed
                    }
                    else if (Tehiliyot.Contains('כ') || m.Tehiliyot.Contains('כ'))
                    {
                        #region Kaf
                        if (Tesura.IsShem(this) && !Tesura.IsShem(m))
                        {
                            retVal = -1;
                        }
                        else if (!Tesura.IsShem(this) && Tesura.IsShem(m))
                        {
                            retVal = 1;
                        }
                        #endregion Kaf
                    }

                    if (retVal == 0)
                    {
                        // A newer LastUpdated comes first, because the arguments are reversed: if
                        // this was updated later than m, the result is negative. This is skipped
                        // when both are Poal, since the Poal stage below compares LastUpdated and
                        // then LastUpdatedSecond itself.
                        if (Kind != Sug.Poal || m.Kind != Sug.Poal)
                            retVal = m.LastUpdated.CompareTo(LastUpdated);
                        if (retVal == 0)
                        {
                            #region Tehiliyot and DottedTehiliyot
                            if (Tehiliyot != "" && m.Tehiliyot != "")
                            {
                                // Only this word's first prefix letter is tested with
                                // Dot.IsBegedKefet. When it passes, whichever dotted prefix has
                                // the dagesh at index 1 ranks first.
                                if (Dot.IsBegedKefet(Tehiliyot[0]) && DottedTehiliyot[1] == 'ּ' && m.DottedTehiliyot[1] != 'ּ')
                                {
                                    retVal = -1;
                                }
                                else if (Dot.IsBegedKefet(Tehiliyot[0]) && DottedTehiliyot[1] != 'ּ' && m.DottedTehiliyot[1] == 'ּ')
                                {
                                    retVal = 1;
                                }
                                #region Hay Hahatama
                                else if (Tehiliyot.Contains('ה'))
                                {
                                    if (!Known && m.Known)
                                    {
                                        retVal = 1;
                                    }
                                    else if (Known && !m.Known)
                                    {
                                        retVal = -1;
                                    }
                                }
                                #endregion Hay Hahatama
                                #region not both Hay Hahatama
                                else if (Tehiliyot.Contains('כ') || Tehiliyot.Contains('ל') || Tehiliyot.Contains('ב'))
                                {
                                    if (!Known && m.Known)
                                    {
                                        retVal = -1;
                                    }
                                    else if (Known && !m.Known)
                                    {
                                        retVal = 1;
                                    }
                                    else if (!Known && !m.Known)
                                    {
                                        if (DottedTehiliyot.EndsWith('ָ'.ToString()) && !m.DottedTehiliyot.EndsWith('ָ'.ToString()))
                                        {
                                            if (OriginalDotted != "זֶה" && OriginalDotted != "הֵן" && OriginalDotted != "הֶם" && OriginalDotted != "זֹאת" && OriginalDotted != "זוֹ")
                                                retVal = 1;
                                            else
                                                retVal = -1;
                                        }
                                        else if (!DottedTehiliyot.EndsWith('ָ'.ToString()) && m.DottedTehiliyot.EndsWith('ָ'.ToString()))
                                        {
                                            if (OriginalDotted != "זֶה" && OriginalDotted != "הֵן" && OriginalDotted != "הֶם" && OriginalDotted != "זֹאת" && OriginalDotted != "זוֹ")
                                                retVal = -1;
                                            else
                                                retVal = 1;
                                        }
                                    }
                                }
                                #endregion not both Hay Hahatama
                                #region both Hay Hahatama
                                else if (OriginalDotted == m.OriginalDotted)
                                {
                                    switch (Tehiliyot[0])
                                    {
                                        case 'ה':
                                            if (!Known && m.Known)
                                            {
                                                retVal = 1;
                                            }
                                            else if (Known && !m.Known)
                                            {
                                                retVal = -1;
                                            }
                                            break;
                                        case 'ו':
                                            if ((DottedTehiliyot.StartsWith("וְ") && !m.DottedTehiliyot.StartsWith("וְ"))
                                                || (DottedTehiliyot.StartsWith("וַ") && m.DottedTehiliyot.StartsWith("וָ")))
                                            {
                                                retVal = -1;
                                            }
                                            else if ((m.DottedTehiliyot.StartsWith("וְ") && !DottedTehiliyot.StartsWith("וְ"))
                                                || (m.DottedTehiliyot.StartsWith("וַ") && DottedTehiliyot.StartsWith("וָ")))
                                                retVal = 1;
                                            break;
                                    }
                                }
                                #endregion both Hay Hahatama
                            }
                            #endregion Tehiliyot and DottedTehiliyot
                            #region Binyans and times
                            if (retVal == 0)
                            {
                                if (Kind == Sug.Poal && m.Kind == Sug.Poal)
                                {
                                    #region Holam Haser
                                    // Requires Shoresh to have at least two characters. When its
                                    // second letter is ו, or is י outside the three listed roots,
                                    // a binyan for which Tesura.IsHeavyBinyan is true ranks first.
                                    if (((Poal)this).Shoresh[1] == 'ו'
                                        || (((Poal)this).Shoresh[1] == 'י' && ((Poal)this).Shoresh != "איב"
                                        && ((Poal)this).Shoresh != "הי" && ((Poal)this).Shoresh != "כו"))
                                    {
                                        if (Tesura.IsHeavyBinyan(((Poal)this).Binyan) && (!Tesura.IsHeavyBinyan(((Poal)m).Binyan)))
                                            retVal = -1;
                                        else if ((!Tesura.IsHeavyBinyan(((Poal)this).Binyan)) && Tesura.IsHeavyBinyan(((Poal)m).Binyan))
                                            retVal = 1;
                                    }
                                    #endregion Holam Haser
                                    if (retVal == 0)
                                    {
                                        #region last and second updated
                                        // Poal ties go to the newer LastUpdated and then the newer
                                        // LastUpdatedSecond. After that Kal ranks first, then a
                                        // binyan that is not heavy ranks before a heavy one.
                                        if (((Poal)this).LastUpdated > ((Poal)m).LastUpdated)
                                        {
                                            retVal = -1;
                                        }
                                        else if (((Poal)this).LastUpdated < ((Poal)m).LastUpdated)
                                        {
                                            retVal = 1;
                                        }
                                        else if (((Poal)this).LastUpdatedSecond > ((Poal)m).LastUpdatedSecond)
                                        {
                                            retVal = -1;
                                        }
                                        else if (((Poal)this).LastUpdatedSecond < ((Poal)m).LastUpdatedSecond)
                                        {
                                            retVal = 1;
                                        }
                                        #endregion last and second updated
                                        else if (((Poal)this).Binyan == Binyan.Kal && ((Poal)m).Binyan != Binyan.Kal)
                                        {
                                            retVal = -1;
                                        }
                                        else if (((Poal)this).Binyan != Binyan.Kal && ((Poal)m).Binyan == Binyan.Kal)
                                        {
                                            retVal = 1;
                                        }
                                        else if (!Tesura.IsHeavyBinyan(((Poal)this).Binyan) && Tesura.IsHeavyBinyan(((Poal)m).Binyan))
                                            retVal = -1;
                                        else if (Tesura.IsHeavyBinyan(((Poal)this).Binyan) && !Tesura.IsHeavyBinyan(((Poal)m).Binyan))
                                            retVal = 1;
                                    }
                                }
                            }
                            #endregion Binyans and times
                        }
                    }
                }
            }
            // A result of 0 means no stage separated the two words.
            return retVal;
        }
        #endregion Methods
    }
}
