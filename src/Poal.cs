/*
 * Models one Hebrew verb form, with its binyan, tense, person, object suffix, root and gizra, and
 * corrects its pointed spelling. The full-state constructor takes forms that are already pointed,
 * together with the prefix letters in front of the original form, and does not re-point them. The
 * short constructor takes a freshly composed form and passes it through DesignWord. The copy
 * constructor and Shichpul both reuse the full-state constructor, so copies are never re-pointed.
 * DesignWord rewrites a local copy of Dotted through an ordered series of rule regions, using
 * IsShevaNah to spot silent shevas, and writes the result back once at the end. Throughout, a
 * letter is followed by its dagesh and then its vowel point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nikkud
{
    /// <summary>
    /// A verb form. Its pointing depends on the root, gizra, binyan, tense, person and object
    /// suffix held in the properties below.
    /// </summary>
    class Poal : Milla
    {
        /// <summary>
        /// גזרת הפועל
        /// </summary>
        public Gizra Gizra { get; private set; }

        /// <summary>
        /// מספר המשקל
        /// </summary>
        public int MishkalNo { get; private set; }

        /// <summary>
        /// זמן הפועל
        /// </summary>
        public Zeman Zeman { get; private set; }

        /// <summary>
        /// בניין הפועל
        /// </summary>
        public Binyan Binyan { get; private set; }

        /// <summary>
        /// גוף הפועל
        /// </summary>
        public Guf Guf { get; private set; }

        private string _שורש;
        /// <summary>
        /// The setter runs inside both constructors. A root rejected here therefore stops
        /// construction before any later field is assigned.
        /// </summary>
        public string Shoresh
        {
            get
            {
                return _שורש;
            }
            private set
            {
                // A null root fails here without calling Dot.IsShoresh. Both null and invalid
                // roots throw a plain Exception whose message says the root is invalid.
                if (value != null && Dot.IsShoresh(value))
                {
                    _שורש = value;
                }
                else
                {
                    throw new Exception("השורש אינו תקין");
                }
            }
        }

        /// <summary>
        /// גוף המושא
        /// </summary>
        public Guf Mussa { get; private set; }

        public DateTime LastUpdatedSecond { get; private set; }
        /// <summary>
        /// Fixed at Sug.Poal, so code that holds a Milla can tell that the word is a verb.
        /// </summary>
        public override Sug Kind
        {
            get
            {
                return Sug.Poal;
            }
        }

        /// <summary>
        /// Restores a word whose pointing is already final, so DesignWord is not called. The caller
        /// supplies the original forms, Known and BgdKftWithoutDagesh separately.
        /// </summary>
        public Poal(Gizra pGizra, string pShoresh, int pKey, string pNotDotted, string pDotted, string pOriginalNotDotted, string pOriginalDotted, Zeman pZeman, Binyan pBinyan, Guf pGuf, Guf pMussa, bool IsBgdKftWithoutDagesh, bool pKnown, DateTime pLastUpdated, DateTime pLastUpdatedSecond, Milla pPreviousWord)
        {
            Gizra = pGizra;
            Shoresh = pShoresh;
            MishkalNo = pKey;
            Dotted = pDotted;
            NotDotted = pNotDotted;
            OriginalDotted = pOriginalDotted;
            OriginalNotDotted = pOriginalNotDotted;
            Zeman = pZeman;
            Binyan = pBinyan;
            Guf = pGuf;
            Mussa = pMussa;
            LastUpdated = pLastUpdated;
            LastUpdatedSecond = pLastUpdatedSecond;
            PreviousMilla = pPreviousWord;
            // The prefix is whatever precedes the original form. For example, a 4-letter
            // pNotDotted with a 3-letter pOriginalNotDotted yields its first letter. If the
            // original is longer than the full form, Substring throws.
            Tehiliyot = pNotDotted.Substring(0, pNotDotted.Length - pOriginalNotDotted.Length);
            DottedTehiliyot = FindDottedTehiliyot();
            BgdKftWithoutDagesh = IsBgdKftWithoutDagesh;
            Known = pKnown;
        }

        /// <summary>
        /// Builds a new word with no prefix, so the original forms equal the given ones. DesignWord
        /// then corrects the pointing, which changes Dotted but not OriginalDotted.
        /// </summary>
        public Poal(Gizra pGizra, string pShoresh, int pKey, string pNotDotted, string pDotted, Zeman pZeman, Binyan pBinyan, Guf pGuf, Guf pMussa, DateTime pLastUpdated, DateTime pLastUpdatedSecond, Milla pPreviousWord)
        {
            Gizra = pGizra;
            Shoresh = pShoresh;
            MishkalNo = pKey;
            Dotted = pDotted;
            NotDotted = pNotDotted;
            OriginalDotted = pDotted;
            OriginalNotDotted = pNotDotted;
            Zeman = pZeman;
            Binyan = pBinyan;
            Guf = pGuf;
            Mussa = pMussa;
            LastUpdated = pLastUpdated;
            LastUpdatedSecond = pLastUpdatedSecond;
            Tehiliyot = "";
            DottedTehiliyot = "";
            PreviousMilla = pPreviousWord;
            BgdKftWithoutDagesh = false;
            DesignWord();
        }

        /// <summary>
        /// Chains to the full-state constructor, so the copy keeps the source's pointing and prefix
        /// exactly.
        /// </summary>
        public Poal(Poal pWord)
            : this(pWord.Gizra, pWord.Shoresh, pWord.MishkalNo, pWord.NotDotted, pWord.Dotted, pWord.OriginalNotDotted, pWord.OriginalDotted, pWord.Zeman, pWord.Binyan, pWord.Guf, pWord.Mussa, pWord.BgdKftWithoutDagesh, pWord.Known, pWord.LastUpdated, pWord.LastUpdatedSecond, pWord.PreviousMilla)
        {
        }

        /// <summary>
        /// Same path as the copy constructor: every property is passed through and no pointing
        /// rules run again.
        /// </summary>
        public override Milla Shichpul()
        {
            return new Poal(Gizra, Shoresh, MishkalNo, NotDotted, Dotted, OriginalNotDotted, OriginalDotted, Zeman, Binyan, Guf, Mussa, BgdKftWithoutDagesh, Known, LastUpdated, LastUpdatedSecond, PreviousMilla);
        }

        /// <summary>
        /// מתקן את ניקוד הפועל
        /// </summary>
        private void DesignWord()
        {
            // All edits go to this local string. Later conditions read the partly corrected word,
            // so the order of the regions matters.
            string DottedWord = Dotted;
            char CorrectDot;
            bool Shadda = false;

            // Replaces the final character with the form that Dot.GetMansefachSofit returns for
            // it.
            if (Dot.IsMansefach(DottedWord.Last()))
                DottedWord = DottedWord.Substring(0, DottedWord.Length - 1) + Dot.GetMansefachSofit(DottedWord.Last());
            #region "תיקון דגש טעות בפועלים עם כפלות בפשוט עבר"
            // Kal future with a guttural second or third root letter in the listed persons: the
            // point before the last letter becomes patah. This assumes the form ends
            // letter-point-letter.
            if (Shoresh.Length == 3 && Binyan == Binyan.Kal && Zeman == Zeman.Atid)
                if ((new string[] { "ח", "ה", "ע" }.Contains(Shoresh[1].ToString()) && Shoresh[1] == DottedWord[DottedWord.Length - 3]) || (new string[] { "ח", "ה", "ע" }.Contains(Shoresh[2].ToString()) && Shoresh[2] == DottedWord.Last()))
                    if (Gizra != Gizra.Nafi || NotDotted.Length < 4 || NotDotted[3] != 'ו')
                        if (Guf == Guf.Medabber || Guf == Guf.Medabberim || Guf == Guf.Nistar || Guf == Guf.Nisteret || Guf == Guf.Nocheah)
                            DottedWord = DottedWord.Substring(0, DottedWord.Length - 2) + 'ַ' + DottedWord.Last();
            #endregion
            #region "צירה בפעלים עם אל"ף בנטוי"
            // AleifLocation is the last א in the word. The edit at 157 keeps that א at the same
            // index, which is why 168 can still use it.
            if (Shoresh.Last() == 'א' && Gizra != Gizra.Nala)
            {
                int AleifLocation = DottedWord.LastIndexOf('א');
                // Applies only when the א is followed by a sheva, in the past tense or in the
                // future or imperative with Nochehot or Nistarot.
                if (AleifLocation != DottedWord.Length - 1 && DottedWord[AleifLocation + 1] == 'ְ' && (Zeman == Zeman.Avar || ((Zeman == Zeman.Atid || Zeman == Zeman.Sivuy) && (Guf == Guf.Nochehot || Guf == Guf.Nistarot))))
                {
                    // In the past tense Kal the point is qamats, except for the roots ירא, שנא and
                    // מלא, which get tsere like the other binyanim. Future and imperative forms
                    // get segol.
                    if (Zeman == Zeman.Avar)
                        if (Binyan == Binyan.Kal && Shoresh != "ירא" && Shoresh != "שנא" && Shoresh != "מלא")
                            CorrectDot = 'ָ';
                        else
                            CorrectDot = 'ֵ';
                    else
                        CorrectDot = 'ֶ';
                    // Overwrites the point before the א and drops the sheva after it, so the word
                    // becomes one character shorter.
                    DottedWord = DottedWord.Substring(0, AleifLocation - 1) + CorrectDot + 'א' + DottedWord.Substring(AleifLocation + 2);

                    // After the shortening, a ת directly after the א loses the character that
                    // follows it, and Nochahat also loses its final character.
                    if (Zeman == Zeman.Avar)
                    {
                        if (DottedWord[AleifLocation + 1] == 'ת')
                            DottedWord = DottedWord.Remove(AleifLocation + 2, 1);
                        if (Guf == Guf.Nochahat)
                            DottedWord = DottedWord.Remove(DottedWord.Length - 1);
                    }
                }
                #region "בעיה בשורש ל"א"
                // In this case everything after the point before the א is replaced by tsere +
                // "את". The previous ending is discarded.
                if (Zeman == Zeman.Benoni && Guf == Guf.Yehida && Binyan != Binyan.Hifil && DottedWord[AleifLocation + 1] == 'ֶ')
                {
                    DottedWord = DottedWord.Substring(0, AleifLocation - 1) + 'ֵ' + "את";
                }
                #endregion
            }
            #endregion
            #region "הוספת ניקוד בהטיית פיעל בגוף נסתר אצל פעלים עם ר בשורש"
            // Keeps the first four characters, then a patah, then the final letter, so everything
            // between them collapses into that single patah. The listed roots are excluded.
            if (Binyan == Binyan.Piel && Zeman == Zeman.Avar && Guf == Guf.Nistar && Shoresh.Length == 3 && (Shoresh[1] == 'ר' || Shoresh[2] == 'ר') && Mussa == Guf.None && Shoresh != "דבר" && Shoresh != "ספר" && Shoresh != "סדר" && Shoresh != "זמר")
                DottedWord = DottedWord.Substring(0, 4) + 'ַ' + DottedWord.Last();
            #endregion
            // The loop re-reads DottedWord.Length on each pass because the regions remove or
            // insert characters. Indices after i then refer to the edited string.
            for (int i = 0; i < DottedWord.Length; i++)
            {
                if (Dot.IsNikkud(DottedWord[i]))
                {
                    #region "תיקון ניקוד בפעלים עם ה/ח"
                    // Looks for a point followed by a letter that Dot.IsAntiDagesh accepts,
                    // carrying a dagesh that is not the last character. Either the vowel is
                    // lengthened and the dagesh dropped, or the dagesh alone is dropped.
                    if (DottedWord.Length > i + 2 && Dot.IsAntiDagesh(DottedWord[i + 1]) && DottedWord[i + 2] == 'ּ' && DottedWord.Length != i + 3)
                    {
                        // The chain below has no final else, so C# needs an initial value. Every
                        // case that reaches this branch starts with hiriq, patah or qubuts, so one
                        // of the three assignments always replaces it.
                        CorrectDot = '\0';
                        // Lengthens the vowel in five cases: hiriq before א or ר, or in Nifal or
                        // Hifil; qubuts before א, ה, ע or ר; patah before א or ר; patah before ע
                        // followed by qamats in a one-syllable remainder or in a Kal form of gizra
                        // Naa; and patah before ה or ח followed by qamats.
                        if (!((DottedWord[i] != 'ִ' || (!(new string[] { "א", "ר" }.Contains(DottedWord[i + 1].ToString())) && Binyan != Binyan.Nifal && Binyan != Binyan.Hifil)) && (DottedWord[i] != 'ֻ' || !(new string[] { "א", "ה", "ע", "ר" }.Contains(DottedWord[i + 1].ToString()))) && (DottedWord[i] != 'ַ' || !(new string[] { "א", "ר" }.Contains(DottedWord[i + 1].ToString()))) && (DottedWord[i] != 'ַ' || DottedWord[i + 1] != 'ע' || DottedWord[i + 3] != 'ָ' || (Dot.NumOfHavarot(DottedWord.Substring(i + 1)) != 1 && (Gizra != Gizra.Naa || Binyan != Binyan.Kal))) && (DottedWord[i] != 'ַ' || !(new string[] { "ה", "ח" }.Contains(DottedWord[i + 1].ToString())) || DottedWord[i + 3] != 'ָ')))
                        {
                            if (DottedWord[i] == 'ִ')
                            {
                                CorrectDot = 'ֵ';
                            }
                            else if (DottedWord[i] == 'ַ')
                            {
                                if (new string[] { "א", "ר" }.Contains(DottedWord[i + 1].ToString()))
                                {
                                    CorrectDot = 'ָ';
                                }
                                else if ((new string[] { "ה", "ע" }.Contains(DottedWord[i + 1].ToString())) && (Dot.NumOfHavarot(DottedWord.Substring(i + 1)) == 1 || (Gizra == Gizra.Naa && Binyan == Binyan.Kal)))
                                {
                                    CorrectDot = 'ָ';
                                }
                                else
                                {
                                    CorrectDot = 'ֶ';
                                }
                            }
                            else if (DottedWord[i] == 'ֻ')
                            {
                                CorrectDot = 'ֹ';
                            }
                            // Writes the new vowel and the letter, then skips the dagesh at i + 2.
                            // For example, patah, ח, dagesh, qamats becomes segol, ח, qamats.
                            DottedWord = DottedWord.Substring(0, i) + CorrectDot + DottedWord[i + 1] + DottedWord.Substring(i + 3);
                        }
                        else
                            DottedWord = DottedWord.Substring(0, i + 2) + DottedWord.Substring(i + 3);
                    }
                    #endregion
                    #region "בעיה עם ניקוד כשהשו"ת היא אות גרונית"
                    // Handles a sheva under a throaty letter whose preceding letter has hiriq or
                    // qubuts, in a binyan that Tesura.IsHeavyBinyan rejects. Only the earlier
                    // vowel at i - 2 is rewritten.
                    if (DottedWord[i] == 'ְ' && Dot.IsThroaty(DottedWord[i - 1]) && i > 2 && (DottedWord[i - 2] == 'ִ' || DottedWord[i - 2] == 'ֻ') && !Tesura.IsHeavyBinyan(Binyan))
                    {
                        // Qubuts becomes qamats. Hiriq becomes segol before א, and otherwise patah
                        // or segol depending on tense, binyan and the throaty letter.
                        if (DottedWord[i - 2] == 'ֻ')
                            CorrectDot = 'ָ';
                        else
                        {
                            if (DottedWord[i - 1] == 'א')
                                CorrectDot = 'ֶ';
                            else
                            {
                                // Nifal past or present with ע takes patah when the word ends in
                                // א, or when the gizra is Nala and the character at i + 2 is not a
                                // sheva.
                                if ((Zeman == Zeman.Avar || Zeman == Zeman.Benoni) && ((Binyan == Binyan.Nifal && DottedWord[i - 1] == 'ע') && !((Gizra != Gizra.Nala || DottedWord[i + 2] == 'ְ') && DottedWord.Last() != 'א')))
                                    CorrectDot = 'ַ';
                                else if (Zeman == Zeman.ShemPeula && (Binyan == Binyan.Kal) && DottedWord[0] == 'א')
                                    CorrectDot = 'ַ';
                                else if ((Zeman == Zeman.Atid || Zeman == Zeman.ShemHapoal) && (Binyan == Binyan.Kal && (DottedWord[i - 1] == 'ע' || ((new string[] { "ח", "ה" }.Contains(DottedWord[i - 1].ToString())) && (DottedWord.EndsWith("ֶה") == false)))))
                                    CorrectDot = 'ַ';
                                else
                                    CorrectDot = 'ֶ';
                            }
                        }
                        // The sheva at i stays. The region at 259 may then turn it into a hataf
                        // matching the new vowel at i - 2.
                        DottedWord = DottedWord.Substring(0, i - 2) + CorrectDot + DottedWord.Substring(i - 1);
                    }
                    #endregion
                    #region "גרונית עם צירה ושווא"
                    // A hiriq or qubuts under א, followed by a letter other than י that carries a
                    // sheva or dagesh, becomes segol or qamats. The first letter's point is
                    // changed only in the future tense.
                    if ((DottedWord[i] == 'ִ' || DottedWord[i] == 'ֻ') && DottedWord[i - 1] == 'א' && DottedWord[i + 1] != 'י' && DottedWord.Length > i + 2 && (DottedWord[i + 2] == 'ְ' || DottedWord[i + 2] == 'ּ') && !(i == 1 && Zeman != Zeman.Atid))
                    {
                        if (DottedWord[i] == 'ִ')
                            CorrectDot = 'ֶ';
                        else
                            CorrectDot = 'ָ';
                        DottedWord = DottedWord.Substring(0, i) + CorrectDot + DottedWord.Substring(i + 1);
                    }
                    #endregion
                    #region "גרונית אחרי אל"ף בתור שו"ת"
                    // Kal forms with an object suffix in gizra Nafi or Hafan replace this sheva
                    // with qamats when a throaty letter is next to it.
                    if (DottedWord[i] == 'ְ' && Binyan == Binyan.Kal && Mussa != Guf.None && i > 3 && (Gizra == Gizra.Nafi || Gizra == Gizra.Hafan) && ((i < DottedWord.Length - 1 && Dot.IsThroaty(DottedWord[i + 1])) || Dot.IsThroaty(DottedWord[i - 1])) && (DottedWord[i - 2] == 'ְ' || DottedWord[i - 1] == 'ּ'))
                    {
                        DottedWord = DottedWord.Substring(0, i) + 'ָ' + DottedWord.Substring(i + 1);
                    }
                    #endregion
                    #region "ניקוד כ"ש שו"ת"
                    // Turns a sheva under a throaty letter into a hataf or a full vowel. Excluded
                    // cases: a past-tense final root letter outside Nala; a silent sheva before a
                    // BGDKFT letter, except for the listed roots; ח with a silent sheva in Nifal
                    // past or present, or in Hifil ShemPeula; and future Nochehot or Nistarot.
                    if (DottedWord[i] == 'ְ' && Dot.IsThroaty(DottedWord[i - 1]))
                        if ((Gizra == Gizra.Nala || Zeman != Zeman.Avar || DottedWord[i - 1] != Shoresh.Last()) && !(IsShevaNah(DottedWord, i) && Dot.IsBegedKefet(DottedWord[i + 1]) && Shoresh != "עבר" && Shoresh != "אכל" && Shoresh != "אפ" && Shoresh != "אבד" && Shoresh != "הפכ" && Shoresh != "אפל" && Shoresh != "עבד" && Shoresh != "אבק") && !(DottedWord[i - 1] == 'ח' && IsShevaNah(DottedWord, i) && ((Binyan == Binyan.Nifal && (Zeman == Zeman.Avar || Zeman == Zeman.Benoni)) || (Binyan == Binyan.Hifil && Zeman == Zeman.ShemPeula))) && !(Zeman == Zeman.Atid && (Guf == Guf.Nochehot || Guf == Guf.Nistarot)))
                        {
                            // Position 1 is the first letter's point, so there is no character at
                            // i - 2; that case is handled in the else branch.
                            if (i != 1)
                            {
                                if (DottedWord[i - 2] == 'ֶ')
                                {
                                    if (DottedWord.Length > i + 2 && DottedWord[i + 2] == 'ְ')
                                        CorrectDot = 'ֶ';
                                    else
                                        CorrectDot = 'ֱ';
                                }
                                else if (DottedWord[i - 2] == 'ָ')
                                {
                                    if (DottedWord.Length > i + 2 && DottedWord[i + 2] == 'ְ')
                                        CorrectDot = 'ָ';
                                    else
                                    {
                                        // After qamats, hataf patah is used in Kal past, in the
                                        // listed Nifal tenses, and for א or ר in heavy binyanim.
                                        // Other forms get hataf qamats.
                                        if ((Zeman == Zeman.Avar && Binyan == Binyan.Kal) || ((Zeman == Zeman.Atid || Zeman == Zeman.Sivuy || Zeman == Zeman.MaqorNatuy || Zeman == Zeman.ShemPeula) && Binyan == Binyan.Nifal) || (Tesura.IsHeavyBinyan(Binyan) && new string[] { "א", "ר" }.Contains(DottedWord[i - 1].ToString())))
                                            CorrectDot = 'ֲ';
                                        else
                                            CorrectDot = 'ֳ';
                                    }
                                }
                                else
                                {
                                    // A sheva two places back with an object suffix gives qamats.
                                    // Otherwise a sheva on the next letter (at i + 2) gives full
                                    // patah instead of hataf patah.
                                    if (DottedWord[i - 2] == 'ְ' && Mussa != Guf.None)
                                    {
                                        CorrectDot = 'ָ';
                                    }
                                    else
                                    {
                                        if (i < DottedWord.Length - 2 && DottedWord[i + 2] == 'ְ')
                                            CorrectDot = 'ַ';
                                        else
                                            CorrectDot = 'ֲ';
                                    }
                                }
                            }
                            else
                            {
                                // On the first letter, hataf segol is used for imperatives
                                // starting with א and for Kal future Medabber. Everything else
                                // gets hataf patah.
                                if ((Zeman == Zeman.Sivuy && DottedWord[0] == 'א') || (Zeman == Zeman.Atid && Guf == Guf.Medabber && Binyan == Binyan.Kal))
                                    CorrectDot = 'ֱ';
                                else
                                    CorrectDot = 'ֲ';
                            }
                            // Only the point at i is replaced, so the word length is unchanged.
                            DottedWord = DottedWord.Substring(0, i) + CorrectDot + DottedWord.Substring(i + 1);
                        }
                    #endregion


                    // A silent sheva followed by a BGDKFT letter gets a dagesh inserted right
                    // after that letter, which lengthens the word by one.
                    if (IsShevaNah(DottedWord, i) && Dot.IsBegedKefet(DottedWord[i + 1]) && DottedWord[i + 2] != 'ּ')
                    {
                        DottedWord = DottedWord.Substring(0, i + 2) + 'ּ' + DottedWord.Substring(i + 2);
                    }
                }
            }


            // In Kal, a hiriq or segol on the first letter followed by yod with a sheva loses that
            // sheva. With segol, the first two characters are rewritten as א and hiriq.
            if (DottedWord.Length > 3 && DottedWord[3] == 'ְ' && DottedWord[2] == 'י' && (DottedWord[1] == 'ִ' || DottedWord[1] == 'ֶ') && (Binyan == Binyan.Kal))
            {
                DottedWord = DottedWord.Remove(3, 1);
                if (DottedWord[1] == 'ֶ')
                { 
                    DottedWord = "א" + 'ִ' + DottedWord.Substring(2);
                }
            }
            // The pattern segol, throaty letter, segol, final letter becomes patah, throaty
            // letter, patah, final letter.
            if (DottedWord[DottedWord.Length - 2] == 'ֶ' && Dot.IsThroaty(DottedWord[DottedWord.Length - 3]) && DottedWord.Length > 4 && DottedWord[DottedWord.Length - 4] == 'ֶ') 
            {
                DottedWord = DottedWord.Substring(0, DottedWord.Length - 4) + 'ַ' + DottedWord[DottedWord.Length - 3] + 'ַ' + DottedWord.Last();
            }

            // Every ש gets a shin dot, and only afterwards does each '^' become ש with a sin dot.
            // In this order the sin letters never receive a shin dot as well.
            DottedWord = DottedWord.Replace("ש", "ש" + 'ׁ');
            DottedWord = DottedWord.Replace("^", "ש" + 'ׂ');

            // Tests the incoming Dotted rather than the working copy. It marks a root-final ה that
            // is written in the word, outside gizra Nala.
            if (Shoresh.Last() == 'ה')
                if (Dotted.Last() == 'ה')
                    if (Gizra != Gizra.Nala)
                        Shadda = true;

            // Final ח or ע, or the marked ה: after tsere, the four noun-like tenses append a
            // patah, while future, past and imperative change the tsere itself to patah. After
            // dagesh, holam, qubuts, hiriq or hiriq with yod, a patah is appended.
            if ((new string[] { "ח", "ע" }.Contains(DottedWord.Last().ToString())) || Shadda)
            {
                if (DottedWord[DottedWord.Length - 2] == 'ֵ')
                {
                    if (Zeman == Zeman.Benoni || Zeman == Zeman.ShemHapoal || Zeman == Zeman.MaqorNatuy || Zeman == Zeman.ShemPeula)
                    {
                        DottedWord = DottedWord + 'ַ';
                        if (Zeman == Zeman.Atid)
                        {
                            DottedWord = DottedWord.Substring(0, DottedWord.Length - 1);
                        }
                    }
                    if (Zeman == Zeman.Atid || Zeman == Zeman.Avar || Zeman == Zeman.Sivuy)
                    {
                        DottedWord = DottedWord.Substring(0, DottedWord.Length - 2) + 'ַ' + DottedWord.Last();
                    }
                }
                else if (DottedWord[DottedWord.Length - 2] == 'ּ' || DottedWord[DottedWord.Length - 2] == 'ֹ' || DottedWord[DottedWord.Length - 2] == 'ֻ' || DottedWord[DottedWord.Length - 2] == 'ִ' || DottedWord.Substring(DottedWord.Length - 3, 2) == "ִי")
                {
                    DottedWord = DottedWord + 'ַ';
                }
            }
            else if (DottedWord.Last() == 'א' && DottedWord[DottedWord.Length - 2] == 'ַ')
            {
                // Patah before a final א becomes tsere in the imperative, segol in Benoni Yahid,
                // and qamats in all other cases.
                if (Zeman == Zeman.Sivuy)
                    CorrectDot = 'ֵ';
                else if (Zeman == Zeman.Benoni)
                    if (Guf == Guf.Yahid)
                        CorrectDot = 'ֶ';
                    else
                        CorrectDot = 'ָ';
                else if (Zeman == Zeman.Atid)
                    if (DottedWord.Last() == 'א')
                        CorrectDot = 'ָ';
                    else
                        CorrectDot = 'ֶ';
                else
                    CorrectDot = 'ָ';

                DottedWord = DottedWord.Substring(0, DottedWord.Length - 2) + CorrectDot + DottedWord.Last();
            }
            else if (DottedWord.Last() == 'ך')
                DottedWord = DottedWord + 'ְ';

            // Adds a dagesh after the final ה. When the word ends in patah, the dagesh goes before
            // that patah, keeping the letter, dagesh, vowel order.
            if (Shadda)
                if (!(DottedWord.Last() == 'ַ'))
                    DottedWord = DottedWord + 'ּ';
                else
                    DottedWord = DottedWord.Remove(DottedWord.Length - 1) + 'ּ' + 'ַ';


            // Dotted is set only when a rule actually changed the word.
            if (DottedWord != Dotted)
            {
                Dotted = DottedWord;
            }
        }

        /// <summary>
        /// בודק האם אות בפועל מנוקדת בשווא נח
        /// </summary>
        /// <param name="Teva">הפועל המנוקד</param>
        /// <param name="pShevaLoc">מיקום השווא</param>
        private bool IsShevaNah(string Teva, int pShevaLoc)
        {
            // True only for a sheva that is not on the first letter and has a character after it,
            // in one of four contexts. These are: Hitpael after ת, ש, ס, צ, ז or '^' with more
            // than five characters following; Kal future or infinitive between the first and
            // second root letters; before the second root letter in Nifal past or present, Hifil
            // or Hufal; and after the second letter of a four-letter root. The root must have at
            // least two letters.
            return (Teva.Length > pShevaLoc + 1 && Teva[pShevaLoc] == 'ְ' && pShevaLoc != 1 && ((Binyan == Binyan.Hitpael && new string[] { "ת", "ש", "ס", "צ", "ז", "^" }.Contains(Teva[pShevaLoc - 1].ToString()) && Teva.Length > pShevaLoc + 5) || (Binyan == Binyan.Kal && ((Zeman == Zeman.Atid || Zeman == Zeman.ShemHapoal) && Shoresh[1] == Teva[pShevaLoc + 1] && Shoresh[0] == Teva[pShevaLoc - 1])) || (Shoresh[1] == Teva[pShevaLoc + 1] && ((Binyan == Binyan.Nifal && (Zeman == Zeman.Avar || Zeman == Zeman.Benoni)) || Binyan == Binyan.Hifil || Binyan == Binyan.Hufal)) || Shoresh.Length == 4 && Shoresh[1] == Teva[pShevaLoc - 1]));
        }
    }
}
