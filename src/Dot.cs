/*
 * Builds the vowel-pointed (nikkud) forms a Hebrew word takes when a one-letter prefix is
 * attached, and supplies the letter-class tests and conversions those rules use.
 * FixWordWithMosheVechalev ties the rules together: it removes the dagesh from a leading
 * beged-kefet letter, then picks a rule by prefix letter. DotPrefix gives the sheva, hirik or
 * hataf pattern, DotKnownPrefix the pattern with patah and a doubling dagesh, and DotSegolitPrefix
 * a kamas variant. The rules read characters at fixed positions, so they expect each letter to be
 * followed by its points, and several count syllables through NumOfHavarot. Every member is static
 * and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nikkud
{
    /// <summary>
    /// Holds the point characters as constants, next to the static rules and tests that compare
    /// against them.
    /// </summary>
    static class Dot
    {
        /// <summary>
        /// Each char constant is one Hebrew point. The F-prefixed strings pair a carrier letter
        /// with its point: yod with hirik, vav with holam, vav with dagesh.
        /// </summary>
        public const char Patah = 'ַ';
        public const char Sheva = 'ְ';
        public const char HtfSegol = 'ֱ';
        public const char HtfPatah = 'ֲ';
        public const char HtfKamas = 'ֳ';
        public const char Hirik = 'ִ';
        public const string FHirik = "ִי";
        public const char Sere = 'ֵ';
        public const char Segol = 'ֶ';
        public const char Kamas = 'ָ';
        public const char LeftShin = 'ׂ';
        public const char RightShin = 'ׁ';
        public const char Holam = 'ֹ';
        public const string FHolam = "וֹ";
        public const char Dagesh = 'ּ';
        /// <summary>
        /// Shuruk is the same character as Dagesh, so only context tells them apart, as in
        /// NumOfHavarot's check for a preceding vav. Because the two constants have the same value,
        /// they cannot both be case labels in one switch.
        /// </summary>
        public const char Shuruk = 'ּ';
        public const string FShuruk = "וּ";
        public const char Kubbus = 'ֻ';
        /// <summary>
        /// IsOt also counts this marker as a letter, so WithoutDots keeps it.
        /// </summary>
        public const char DBLeftShin = '^';

        /// <summary>
        /// Keeps only the characters IsOt accepts, so points, punctuation and spaces drop out. For
        /// example, three letters carrying two points return just the three letters. Empty input
        /// returns an empty string.
        /// </summary>
        public static string WithoutDots(string DottedWord)
        {
            string WithoutDots = "";
            foreach (char ch in DottedWord)
            {
                if (IsOt(ch))
                    WithoutDots += ch;
            }
            return WithoutDots;
        }

        /// <summary>
        /// Returns the prefixed forms, each with the MillaWithTehiliyot flag set to false. The
        /// prefix's vowel is chosen from the word's first vowel, and any prefix but dalet may also
        /// get DotSegolitPrefix's kamas form. A word shorter than two characters simply gets the
        /// prefix with sheva.
        /// </summary>
        public static List<MillaWithTehiliyot> DotPrefix(char PPrefix, string PWord)
        {
            List<string> AllMillot = new List<string>();
            List<MillaWithTehiliyot> FinalList = new List<MillaWithTehiliyot>();
            if (PWord.Length < 2)
                AllMillot.Add(PPrefix + Sheva.ToString() + PWord);
            else
            {
                char First = PWord[0];
                char FirstVowel = PWord[1];
                string Result = PPrefix + "";
                // When the second character is a shin dot or a dagesh, the vowel that
                // decides the prefix sits further on; this reads PWord[2] and maybe PWord[3], so
                // the word must be long enough or an IndexOutOfRangeException follows.
                if (FirstVowel == RightShin || FirstVowel == LeftShin || FirstVowel == Dagesh)
                {
                    if (PWord[2] == RightShin || PWord[2] == LeftShin || PWord[2] == Dagesh)
                        FirstVowel = PWord[3];
                    else
                        FirstVowel = PWord[2];
                }
                // A hataf vowel gives the prefix the matching full vowel, for example hataf patah
                // gives patah. A sheva makes the prefix take hirik, and any other vowel leaves the
                // prefix with sheva.
                switch (FirstVowel)
                {
                    case HtfSegol:
                        Result += Segol;
                        break;
                    case HtfPatah:
                        Result += Patah;
                        break;
                    case HtfKamas:
                        Result += Kamas;
                        break;
                    case Sheva:
                        Result += Hirik;
                        // Before yod-sheva the yod's own sheva is removed. So yod, sheva, X
                        // becomes prefix, hirik, yod, X.
                        if (First == 'י')
                            PWord = PWord[0] + PWord.Substring(2);
                        break;
                    default:
                        Result += Sheva;
                        break;
                }
                Result += PWord;
                AllMillot.Add(Result);
                // Dalet never gets the kamas variant. PWord here may already be the shortened yod
                // form from the sheva case.
                if (PPrefix != 'ד')
                {
                    Result = DotSegolitPrefix(PPrefix, PWord);
                    if (Result != null)
                        AllMillot.Add(Result);
                }
            }

            foreach (string s in AllMillot)
                FinalList.Add(new MillaWithTehiliyot(s, false));

            return FinalList;
        }

        /// <summary>
        /// Takes the same steps as DotPrefix but returns the plain strings without wrapping them.
        /// </summary>
        public static List<string> DotPrefixOld(char PPrefix, string PWord)
        {
            List<string> AllMillot = new List<string>();
            if (PWord.Length < 2)
                AllMillot.Add(PPrefix + "" + Sheva + PWord);
            else
            {
                char First = PWord[0];
                char FirstVowel = PWord[1];
                string Result = PPrefix + "";
                if (FirstVowel == RightShin || FirstVowel == LeftShin || FirstVowel == Dagesh)
                {
                    if (PWord[2] == RightShin || PWord[2] == LeftShin || PWord[2] == Dagesh)
                        FirstVowel = PWord[3];
                    else
                        FirstVowel = PWord[2];
                }
                switch (FirstVowel)
                {
                    case HtfSegol:
                        Result += Segol;
                        break;
                    case HtfPatah:
                        Result += Patah;
                        break;
                    case HtfKamas:
                        Result += Kamas;
                        break;
                    case Sheva:
                        Result += Hirik;
                        if (First == 'י')
                            PWord = PWord[0] + PWord.Substring(2);
                        break;
                    default:
                        Result += Sheva;
                        break;
                }
                Result += PWord;
                AllMillot.Add(Result);
                if (PPrefix != 'ד')
                {
                    Result = DotSegolitPrefix(PPrefix, PWord);
                    if (Result != null)
                        AllMillot.Add(Result);
                }
            }
            return AllMillot;
        }

        /// <summary>
        /// Builds forms flagged true in which the prefix carries patah and the word's first letter
        /// gets a doubling dagesh. For example, a prefix before a letter with kamas gives prefix,
        /// patah, letter, dagesh, kamas, and then the rest of the word.
        /// </summary>
        public static List<MillaWithTehiliyot> DotKnownPrefix(char PPrefix, string PWord)
        {
            if (PWord.Length < 2)
                return new List<MillaWithTehiliyot>() { new MillaWithTehiliyot( PPrefix + ""+Sheva + PWord, false ) };
            string Word = PPrefix + "";
            List<MillaWithTehiliyot> FinalList = new List<MillaWithTehiliyot>();
            // Throat letters, resh (1512), and a lamed-yod-nun-kof-mem-vav letter followed by
            // sheva cannot take the doubling dagesh, so the prefix's vowel changes in its
            // place.
            if (IsThroaty(PWord[0]) || PWord[0] == 1512 || (IsLiNakam(PWord[0]) && PWord[1] == Sheva))
            {
                // Alef and resh take kamas. He and ayin also take kamas when the word has exactly
                // one syllable.
                if (PWord[0] == 1488 || PWord[0] == 1512)
                    Word += Kamas;
                else if ("הע".Contains(PWord[0]) && NumOfHavarot(PWord) == 1)
                    Word += Kamas;
                else if (PWord[1] == Kamas || PWord[1] == HtfKamas && PWord[0] != 1506)
                    Word += Segol;
                else if(PWord[0] == 1506)
                    Word += Kamas;
                else
                {
                    Word += Patah;
                    // For a li-nakam letter with sheva, both readings are returned. The form with
                    // the dagesh is added first, and the undoubled form built in Word follows it.
                    if (IsLiNakam(PWord[0]) && PWord[1] == Sheva)
                        FinalList.Add(new MillaWithTehiliyot(PPrefix + "" + Patah + PWord[0] + Dagesh + PWord.Substring(1), true));
                }
                Word += PWord;
            }
            else
                Word += Patah + "" + PWord[0] + Dagesh + PWord.Substring(1);

            FinalList.Add(new MillaWithTehiliyot(Word, true));
            return FinalList;
        }

        /// <summary>
        /// Returns the prefix with kamas in front of the word, or null when the word does not
        /// qualify. The word qualifies when it has one syllable and its first point is not sheva,
        /// even after a shin dot, and any leading yod carries a point or spells shuruk or holam. It
        /// also qualifies when it has two syllables and IsWordSegolit accepts it.
        /// </summary>
        public static string DotSegolitPrefix(char PPrefix, string PWord)
        {
            string Word = null;
            int NumOfHavarot = Dot.NumOfHavarot(PWord);
            // PWord[1] is always read, and PWord[2] is read after a shin dot. The two-character
            // Substring after a leading unpointed yod needs at least three characters.
            if ((NumOfHavarot == 1 && PWord[1] != Sheva &&
                    ((PWord[1] != RightShin && PWord[1] != LeftShin || PWord[2] != Sheva)
                        && (PWord[0] != 'י' || IsNikkud(PWord[1]) 
                            || PWord.Substring(1, 2) == FShuruk 
                                    || PWord.Substring(1, 2) == FHolam))) 
                || (NumOfHavarot == 2 && IsWordSegolit(PWord)))
            {
                Word = PPrefix + "" + Kamas + PWord;
            }
            return Word;
        }

        /// <summary>
        /// Counts vowel marks that make a syllable: shin dots and sheva do not count, and a
        /// dagesh counts only after vav (1493), where it is a shuruk; a dagesh in the first
        /// position reads PWord[-1] and throws an exception.
        /// </summary>
        public static int NumOfHavarot(string PWord)
        {
            int NumOfHavarot = 0;
            for (int i = 0; i < PWord.Length; i++)
            {
                // Example: vav with dagesh, then a letter with kamas, counts as two syllables,
                // because the shuruk dagesh counts and the kamas counts.
                if (IsNikkud(PWord[i]) && PWord[i] != LeftShin &&
                    PWord[i] != RightShin && PWord[i] != Sheva
                    && (PWord[i] != Dagesh || PWord[i - 1] == 1493))
                    NumOfHavarot++;
            }
            return NumOfHavarot;
        }

        /// <summary>
        /// Returns the pointed forms of PWord with Prefix attached. AddKnown adds DotKnownPrefix's
        /// forms for he, kaf, lamed and bet. pIsFuture adds them for vav before alef, yod, nun or
        /// tav. Gimel, final mem and any other letter return an empty list.
        /// </summary>
        public static List<MillaWithTehiliyot> FixWordWithMosheVechalev(char Prefix, string PWord, bool pIsFuture, bool AddKnown)
        {
            List<MillaWithTehiliyot> NewWords = new List<MillaWithTehiliyot>();
            if (IsBegedKefet(PWord[0]))
            {
                // The dagesh of the first letter is dropped; the prefixes below add one again
                // where they double the letter.
                if (PWord.Length > 1 && PWord[1] == Dagesh)
                    PWord = PWord.Remove(1, 1);
                else if (PWord.Length > 2 && IsNikkud(PWord[1]))
                {
                    // The dagesh may follow one or two points. PWord[3] is read when the first two
                    // marks are both points, so such a word needs a fourth character.
                    if (PWord[2] == Dagesh)
                        PWord = PWord.Remove(2, 1);
                    else if (IsNikkud(PWord[2]) && PWord[3] == Dagesh)
                        PWord = PWord.Remove(3, 1);
                }
            }

            switch (Prefix)
            {
                // Shin takes its shin dot and segol, and the next letter is doubled unless
                // IsAntiDagesh rejects it.
                case 'ש':
                    if (!IsAntiDagesh(PWord[0]))
                        PWord = PWord[0] + Dagesh.ToString() + PWord.Substring(1);
                    NewWords.Add(new MillaWithTehiliyot("ש" + RightShin + Segol + PWord, false));
                    break;
                case 'מ':
                    string WithMem;
                    if (!IsAntiDagesh(PWord[0]))
                    {
                        // Before yod-sheva, the mem takes hirik and the yod loses its sheva
                        // instead of being doubled.
                        if (PWord.StartsWith("י" + Sheva))
                            WithMem = "מ" + Hirik + PWord[0] +
                                PWord.Substring(2);
                        else
                            WithMem = "מ" + Hirik + PWord[0] + Dagesh +
                                PWord.Substring(1);
                    }
                    else if (PWord == "חוּץ" || PWord == "חוּט" || PWord == "חוּצָה")
                        WithMem = "מ" + Hirik + PWord;
                    else
                        WithMem = "מ" + Sere + PWord;
                    NewWords.Add(new MillaWithTehiliyot(WithMem, false));
                    break;
                case 'ה':
                    if (AddKnown)
                        NewWords.AddRange(DotKnownPrefix(Prefix, PWord));
                    MillaWithTehiliyot WithHe;
                    // Hataf patah is chosen when the first letter is not a throat letter and
                    // neither of the first two points is sheva or a hataf. Otherwise the prefix
                    // gets patah, or segol when the second character is kamas. PWord[2] is read
                    // only when the word is longer than two characters.
                    if (PWord.Length > 1 && PWord[1] != Sheva && PWord[1] != HtfKamas
                        && PWord[1] != HtfPatah && PWord[1] != HtfSegol && ( PWord.Length <= 2 
                            || (PWord[2] != Sheva && PWord[2] != HtfKamas 
                                 && PWord[2] != HtfPatah && PWord[2] != HtfSegol ))
                        && !IsThroaty(PWord[0]))
                    {
                        WithHe = new MillaWithTehiliyot('ה' + "" + HtfPatah + PWord, false);
                    }
                    else if (PWord.Length > 1 && PWord[1] != Kamas)
                        WithHe = new
                            MillaWithTehiliyot('ה' + "" + Patah + PWord, false);
                    else
                        WithHe = new
                            MillaWithTehiliyot('ה' + "" + Segol + PWord, false);
                    NewWords.Add(WithHe);
                    break;
                case 'ו':
                    string SegolitWord;
                    // Vav becomes shuruk before bet, vav, mem or pe, or when sheva is the second
                    // or third character, but not before yod-sheva. Other words go through
                    // DotPrefix. For example, vav before bet with any vowel gives vav, dagesh,
                    // bet.
                    if ((IsBumaf(PWord[0]) || (PWord.Length > 1 && PWord[1] == Sheva 
                        || (PWord.Length > 2 && PWord[2] == Sheva)) ) && !PWord.StartsWith("י" + Sheva))
                    {
                        NewWords.Add(new MillaWithTehiliyot('ו' + "" + Dagesh + PWord, false));
                        SegolitWord = DotSegolitPrefix(Prefix, PWord);
                        if (SegolitWord != null)
                            NewWords.Add(new MillaWithTehiliyot(SegolitWord, false));
                    }
                    else
                    {
                        NewWords.AddRange(DotPrefix(Prefix, PWord));
                    }
                    // Alef, yod, nun or tav in the future also get the patah-and-dagesh form.
                    if(IsEthan(PWord[0]) && pIsFuture)
                        NewWords.AddRange(DotKnownPrefix(Prefix, PWord));
                    break;
                // Kaf, lamed and bet share the same rule: the DotPrefix forms first, then the
                // known forms when AddKnown is set.
                case 'כ':
                    NewWords.AddRange(DotPrefix(Prefix, PWord));
                    if (AddKnown)
                        NewWords.AddRange(DotKnownPrefix(Prefix, PWord));
                    break;
                case 'ל':
                    NewWords.AddRange(DotPrefix(Prefix, PWord));
                    if (AddKnown)
                        NewWords.AddRange(DotKnownPrefix(Prefix, PWord));
                    break;
                case 'ב':
                    NewWords.AddRange(DotPrefix(Prefix, PWord));
                    if (AddKnown)
                        NewWords.AddRange(DotKnownPrefix(Prefix, PWord));
                    break;
                case 'ד':
                    NewWords.AddRange(DotPrefix(Prefix, PWord));
                    break;
                case 'ג':
                    break;
                case 'ם':
                    break;
                default:
                    break;
            }
            // Only the first two entries are compared, and the second is removed when it equals
            // the first.
            if (NewWords.Count > 1)
                if (NewWords[0] == NewWords[1])
                    NewWords.RemoveAt(1);
            return NewWords;
        }

        /// <summary>
        /// method that cut from word the prefixes  
        /// </summary>
        /// <param name="PWord">the word that should be cut </param>
        /// <returns> the word after the cut</returns>
        public static string CutPrefix(string PWord, decimal PrefixesNum)
        {
            int Ots = 0;
            int index = 0;
            string temp = "";
            // Letters are counted until PrefixesNum + 1 have been passed, so index ends one past
            // the stem's first letter. Example with PrefixesNum 1 on prefix, point, L2: the letter
            // at index 0 makes the count 1, the point is skipped, and L2 makes the count 2. Then
            // Substring(2) starts at L2. Too few letters read past the end of the string.
            while (Ots <= PrefixesNum)
            {
                if (IsOt(PWord[index]))
                    Ots++;
                index++;
            }
            temp = PWord.Substring(index - 1);
            // Removes the first dagesh found among the stem's first letter's points, stopping at
            // the next letter.
            for (int i = 1; i < temp.Length; i++)
            {
                if (IsOt(temp[i]))
                    break;
                if (temp[i] == Dagesh)
                { 
                    temp = temp.Remove(i, 1);
                    break;
                }
            }
            // A stem starting with yod gets a sheva on the yod unless a point, holam-vav or
            // shuruk-vav follows it.
            if (temp[0] == 1497 && (temp.Length <= 1 || !IsNikkud(temp[1])) && (temp.Length <= 2 || !(temp.Substring(1,2) == FHolam) && !(temp.Substring(1, 2) == FShuruk)))
                temp = "י" + Sheva + temp.Substring(1);

            return temp;
        }

        /// <summary>
        /// return the mansefach sofit of the letter
        /// </summary>
        /// <param name="Letter">the letter that we refer to</param>
        /// <returns>its mansefach sofit</returns>
        public static char GetMansefachSofit(char Letter)
        {
            // Each of the five letters that have a final form maps to that form. Every other
            // letter, including a final letter, returns '\0'.
            switch (Letter) 
            {
                case ('כ'):
                    return ('ך');
                case ('מ'):
                    return ('ם');
                case ('נ'):
                    return ('ן');
                case ('פ'):
                    return ('ף');
                case ('צ'):
                    return ('ץ');
                case ('ן'):
                    break;
                case ('ץ'):
                    break;
            }
            return ('\0');
        }

        /// <summary>
        /// return the mansefach kefufa of the letter
        /// </summary>
        /// <param name="Letter">the letter that we refer to</param>
        /// <returns>its mansefach kefufa</returns>
        public static char GetMansefachKefufa(char Letter)
        {
            // Each final letter maps back to its ordinary form. Every other letter returns '\0'.
            switch (Letter)
            {
                case ('ך'):
                    return ('כ');
                case ('ם'):
                    return ('מ');
                case ('ן'):
                    return ('נ');
                case ('ף'):
                    return ('פ');
                case ('ץ'):
                    return ('צ');
                case ('מ'):
                    break;
                case ('פ'):
                    break;
            }
            return ('\0');
        }

        /// <summary>
        /// translate key char to the char in hebrew
        /// </summary>
        /// <param name="pKeyChar">the key char in the keyboard</param>
        /// <returns>the hebrew char</returns>
        public static char NumberToDot(char pKeyChar)
        {
            char Dot = pKeyChar;
            // ';' gives sheva, keys 1 to 3 the hatafs, and 4 to 8 hirik, sere, segol, patah and
            // kamas. 9 and 0 give the left and right shin dots, '-' holam, '=' dagesh and '\\'
            // kubbus. Any other key passes through unchanged.
            switch (pKeyChar) 
            {
                case (';'):
                    Dot = 'ְ';
                    break;
                case ('1'):
                    Dot = 'ֱ';
                    break;
                case ('2'):
                    Dot = 'ֲ'; 
                    break;
                case ('3'):
                    Dot = 'ֳ';
                    break;
                case ('4'):
                    Dot = 'ִ';
                    break;
                case ('5'):
                    Dot = 'ֵ';
                    break;
                case ('6'):
                    Dot = 'ֶ';
                    break;
                case ('7'):
                    Dot = 'ַ';
                    break;
                case ('8'):
                    Dot = 'ָ';
                    break;
                case ('9'):
                    Dot = ('ׂ');
                    break;
                case ('0'):
                    Dot = 'ׁ';
                    break;
                case ('-'):
                    Dot = 'ֹ';
                    break;
                case ('='):
                    Dot = 'ּ';
                    break;
                case ('\\'):
                    Dot = 'ֻ';
                    break;
                default:
                    Dot = pKeyChar;
                    break;
            }
            return Dot;
        }

        /// <summary>
        /// this function find the index in the nikkud place by index in the normal place
        /// </summary>
        /// <param name="pNotDotted">the normal string </param>
        /// <param name="pDotted"> the nikkud string</param>
        /// <param name="pPosition">the position in the normal string</param>
        /// <returns>the position in the nikkud string</returns>
        public static int IndexInDottedWord(string pNotDotted, string pDotted, int pPosition)
        {
            // Position 0 always returns 0, and so does any case where neither branch applies.
            int IndexInPos = 0;
            if (WithoutDots(pDotted) == pNotDotted)
            {
                // When the letters match, each step moves one on and then skips to the next
                // occurrence of the following letter. Example: letters AB spelled A, point, B map
                // position 1 to index 2.
                for (int i = 1; i <= pPosition; i++)
                {
                    IndexInPos++;
                    while (IndexInPos < pDotted.Length && pDotted[IndexInPos] != pNotDotted[i])
                        IndexInPos++;
                }
            }
            else if (!(WithoutDots(pDotted).Length + 1 > pNotDotted.Length))
            {
                for (int i = 1; i <= pPosition; i++)
                {
                    IndexInPos++;
                    // In this branch hirik also stands for a yod and kubbus for a vav that the
                    // dotted spelling omits. Running off the end gives -1.
                    while (IndexInPos < pDotted.Length && (pDotted[IndexInPos] != pNotDotted[i]
                        && (pDotted[IndexInPos] != Hirik || pNotDotted[i] != 'י')
                        && (pDotted[IndexInPos] != Kubbus || pNotDotted[i] != 'ו')))
                    {
                        IndexInPos++;
                    }
                    if (IndexInPos == pDotted.Length)
                    {
                        IndexInPos = -1;
                        break;
                    }

                }
            }
            return IndexInPos;
        }

        /// <summary>
        /// Sheva and shin dots are dropped first. What remains must be exactly five characters,
        /// letter-point-letter-point-letter. The first point must be holam, segol, sere or kamas,
        /// or patah before a throat letter. The second must be segol, where a final he is allowed
        /// only in the one listed word, or patah next to a throat letter.
        /// </summary>
        private static bool IsWordSegolit(string Word)
        {
            string NoShevaOrShin = "";
            foreach (char ch in Word)
            {
                if (ch != Sheva && ch != RightShin && ch != LeftShin)
                    NoShevaOrShin += ch;
            }
            return NoShevaOrShin.Length == 5 && (((NoShevaOrShin[1] == Holam
                || NoShevaOrShin[1] == Segol || NoShevaOrShin[1] == Sere
                || NoShevaOrShin[1] == Kamas || NoShevaOrShin[1] == Patah && IsThroaty(NoShevaOrShin[2])))
                && ((NoShevaOrShin[3] == Segol && (NoShevaOrShin[4] != 1492 || WithoutDots(NoShevaOrShin) == "הגה"))
                || (NoShevaOrShin[3] == Patah && (IsThroaty(NoShevaOrShin[2]) || IsThroaty(NoShevaOrShin[4])))));
        }

        /// <summary>
        /// True for code points 1488 to 1514, the Unicode Hebrew letters including the final forms,
        /// and for the '^' marker.
        /// </summary>
        public static bool IsOt(char Letter)
        {
            return !(Convert.ToInt32(Letter) > 1514 || Convert.ToInt32(Letter) < 1488) || Letter == '^';
        }

        public static bool IsMosheVechalev(char Letter)
        {
            return "משהוכלבד".Contains(Letter);
        }

        /// <summary>
        /// Covers the vowel points, the shin dots and the dagesh.
        /// </summary>
        public static bool IsNikkud(char Letter)
        {
            return "ְֱֲֳִֵֶַָֹֻּׁׂ".Contains(Letter);
        }

        public static bool IsBumaf(char Letter)
        {
            return "בומפ".Contains(Letter);
        }

        public static bool IsLiNakam(char Letter)
        {
            return "לינקמו".Contains(Letter);
        }

        public static bool IsThroaty(char Letter)
        {
            return "אהחע".Contains(Letter);
        }

        public static bool IsBegedKefet(char Letter)
        {
            return "בגדכפת".Contains(Letter);
        }

        /// <summary>
        /// True when the word ends in he, alef, patah or kamas, in yod after hirik or sere, or in
        /// shuruk or holam-vav. Last() throws on an empty string.
        /// </summary>
        public static bool EndsWithOpenHavara(string Word)
        {
            return ((Word.Last() == 1492 || Word.Last() == 1488 
                || (Word.Last() == 1497 && Word.Length > 1 && (Word[Word.Length - 2] == Hirik || Word[Word.Length - 2] == Sere)))
                || Word.EndsWith(FShuruk) || Word.EndsWith(FHolam) || Word.Last() == Patah)
                || Word.Last() == Kamas;
        }

        public static bool IsVeheemanty(char Letter)
        {
            return "והאמםנןתי".Contains(Letter);
        }

        public static bool IsEthan(char Letter)
        {
            return "אינת".Contains(Letter);
        }

        public static bool IsEthana(char Letter)
        {
            return "אהינת".Contains(Letter);
        }

        /// <summary>
        /// Anything other than exactly two characters throws an exception.
        /// </summary>
        public static bool IsLidroshLiskhok(string TwoLetters)
        {
            if (TwoLetters.Length != 2)
                throw new Exception("קלט לא תקין בבדיקת לדרש לצחק");
            return TwoLetters == "לד" || TwoLetters == "דע" || TwoLetters == "רד" ||
                   TwoLetters == "שב" || TwoLetters == "לכ" || TwoLetters == "לך" ||
                   TwoLetters == "צא" || TwoLetters == "חד" || TwoLetters == "קע";
        }

        /// <summary>
        /// True for two to four characters that are all letters.
        /// </summary>
        public static bool IsShoresh(string Word)
        {
            return Word.Length == 2 && IsOt(Word[0]) && IsOt(Word[1]) || Word.Length == 3 && IsOt(Word[0]) && IsOt(Word[1]) && IsOt(Word[2]) || Word.Length == 4 && IsOt(Word[0]) && IsOt(Word[1]) && IsOt(Word[2]) && IsOt(Word[3]);
        }

        public static bool IsBikatGer(char Letter)
        {
            return "בקעתגר".Contains(Letter);
        }

        public static bool IsMansefach(char Letter)
        {
            return "מנצפכ".Contains(Letter);
        }

        public static bool IsMansefachSofit(char Letter)
        {
            return "םןץףך".Contains(Letter);
        }

        /// <summary>
        /// Throat letters and resh never take the doubling dagesh in these rules.
        /// </summary>
        public static bool IsAntiDagesh(char Letter)
        {
            return IsThroaty(Letter) || Letter == 1512;
        }

        /// <summary>
        /// Positions are found in pOptionWord: the first tav after index 0 and the first qof. The
        /// characters of pWord at those positions must form one of the four listed pairs. Both
        /// letters must be present and must index inside pWord.
        /// </summary>
        public static bool IsSikkulIsurim(string pWord, string pOptionWord)
        {
            char TInWord = pWord[pOptionWord.IndexOf('ת', 1)];
            char KInWord = pWord[pOptionWord.IndexOf('ק')];
            return TInWord == 1513 && KInWord == 1514 || TInWord == 1505 && KInWord == 1514
                || TInWord == 1494 && KInWord == 1491 || TInWord == 1510 && KInWord == 1496;
        }

        public static bool IsPartOfMilla(char pLetter)
        {
            return IsOt(pLetter) || IsNikkud(pLetter) || ".:()\"'".Contains(pLetter);
        }

        /// <summary>
        /// Same as IsPartOfMilla without the punctuation marks.
        /// </summary>
        public static bool IsPartOfMillaNew(char pLetter)
        {
            return IsOt(pLetter) || IsNikkud(pLetter); 
        }

        public static bool IsDotted(string pWord)
        {
            // Stops at the first point found, and is false for an empty string.
            bool IsDotted = false;
            foreach (var ch in pWord)
                if (IsNikkud(ch))
                {
                    IsDotted = true;
                    break;
                }
            return IsDotted;
        }

    }
}
