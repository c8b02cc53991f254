/*
 * Looks up dotted candidates for an undotted word in a DBAccess store, and passes save,
 * date-update, delete and mishkal calls straight through to that store. FindWordOptions is the
 * entry point. It calls מצא_מופעים, which runs FindwordsByOrder on the word as typed. It also runs
 * it through GetKetivHaserWords on spellings with one letter of a doubled י or ו removed, then
 * adds dagesh-kal forms and copies. FindwordsByOrder spends a result budget on synonyms, initials
 * lookups and mishkalim, then strips prefix letters recursively and re-spells each deeper match
 * with the stripped letter in front. FindWordOptions then links the results to the previous word,
 * sorts them and flags nouns that duplicate verbs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nikkud
{
    class WordSearcher
    {
        /// <summary>
        /// Every lookup and save in this class goes through this one store, and each WordSearcher
        /// creates its own.
        /// </summary>
        DBAccess MyDataBase;

        public WordSearcher()
        {
            MyDataBase = new DBAccess();
        }

        /// <summary>
        /// pFirstLetter is '0' at the top level; otherwise it is the prefix letter the caller
        /// stripped off pWord. pMaxResults is a local budget that each step lowers by the count it
        /// added, and most later steps run only while it is still positive.
        /// </summary>
        List<Milla> FindwordsByOrder(string pWord, bool IsEndsWithGeresh, bool pOnePrefixKind, int pMaxResults, char pFirstLetter)
        {
            List<Milla> FoundWordsList = new List<Milla>(), ResultsList, WordsList, NotIncludePrefix = new List<Milla>();
            List<MillaWithTehiliyot> WordOptions;
            Zeman MillaZeman;
            bool IsAtid, IsNotAtid;
            int i, j;
            Poal RealPoal;

            ResultsList = MyDataBase.FindSynonyms(pWord, pMaxResults);
            if (ResultsList.Count > 0 && pMaxResults > 0)
            {
                FoundWordsList.AddRange(ResultsList);
                pMaxResults -= ResultsList.Count;
                ResultsList.Clear();
            }

            // On a level reached by stripping a prefix, with a geresh word, the stripped letter
            // may belong to the initials, so the whole string is looked up as well. These matches
            // are kept in NotIncludePrefix, skip the re-spelling below and are appended unchanged
            // at the end.
            if (pFirstLetter != '0' && IsEndsWithGeresh != false && pMaxResults > 0)
            {
                NotIncludePrefix = MyDataBase.SortedFindWordForInitials(pFirstLetter + pWord, pMaxResults);
                if (NotIncludePrefix.Count > 0)
                    pMaxResults -= NotIncludePrefix.Count; // to give the possibility to add NotIncludePrefix
            }

            // The direct lookup runs only when IsEndsWithGeresh is set and some case holds where no
            // prefix is stripped further: the word is short, its first letter is not a prefix
            // letter, the same prefix letter repeats, or the budget is spent.
            if (IsEndsWithGeresh && (pWord.Length <= 2 && (! IsEndsWithGeresh || pWord.Length <= 1) || ! Dot.IsMosheVechalev(pWord[0]) || (pFirstLetter != '0' && pWord[0] == pFirstLetter) || pMaxResults <= 0))
                ResultsList = MyDataBase.SortedFindWordForInitials(pWord, pMaxResults);

            // If the lookup above was skipped, ResultsList is still the list emptied after
            // the synonyms were added, so nothing is added twice.
            if (ResultsList.Count > 0)
            {
                FoundWordsList.AddRange(ResultsList);
                pMaxResults -= ResultsList.Count;
            }

            if (pMaxResults > 0)
            {
                // Unlike the other lookups, this one is not given the budget, so it can add more
                // results than the budget has left.
                ResultsList = MyDataBase.FindMishkalim(pWord);

                if (ResultsList.Count > 0)
                {
                    FoundWordsList.AddRange(ResultsList);
                    pMaxResults -= ResultsList.Count;
                }
            }

            // This is the same test as the direct lookup, inverted on the length, prefix and
            // budget parts. It strips the first letter and looks up the rest recursively, so a
            // chain of prefixes is peeled one letter per level. Each level needs at least two
            // letters left, or one when IsEndsWithGeresh is set.
            if ((pWord.Length > 2 || (IsEndsWithGeresh && pWord.Length > 1)) && Dot.IsMosheVechalev(pWord[0]) && (pFirstLetter == '0' || pWord[0] != pFirstLetter) && pMaxResults > 0)
            {
                // The child level gets the first letter as pFirstLetter and re-spells its matches
                // as that letter plus its own word. Each level therefore returns words spelled as
                // its own pWord. For example, a four-letter word whose first letter is a prefix
                // letter recurses on its last three letters.
                ResultsList = FindwordsByOrder(pWord.Substring(1), IsEndsWithGeresh, pOnePrefixKind, pMaxResults, pWord[0]);
                if (ResultsList.Count > 0)
                {
                    FoundWordsList.AddRange(ResultsList);
                    pMaxResults -= ResultsList.Count;
                }
            }

            // Words found on a stripped level are not returned as they are; only the re-spelled
            // forms built here, plus NotIncludePrefix, go back to the caller.
            if (pFirstLetter != '0')
            {
                ResultsList.Clear();
                // Drops words whose dotted form starts with character code 1493 while their
                // prefixes already contain 'ו'. When pOnePrefixKind is set, it also drops words
                // whose prefixes already contain the stripped letter, so the same prefix letter
                // cannot be added twice.
                WordsList = FoundWordsList.Where(t => !(t.Dotted[0] == 1493 && t.Tehiliyot.Contains('ו')) && !(t.Tehiliyot.Contains(pFirstLetter) && pOnePrefixKind)).ToList();

                for (i = 0; i < WordsList.Count; ++i)
                {
                    // Future verbs set IsAtid. Benoni verbs, and ShemPeula verbs with no Mussa,
                    // set IsNotAtid. Other verbs set neither flag, and every non-verb counts as
                    // not future.
                    if (WordsList[i].Kind == Sug.Poal)
                    {
                        MillaZeman = ((Poal)WordsList[i]).Zeman;
                        IsAtid = MillaZeman == Zeman.Atid;
                        IsNotAtid = (MillaZeman == Zeman.Benoni || (MillaZeman == Zeman.ShemPeula && ((Poal)WordsList[i]).Mussa == Guf.None));
                    }
                    else
                    {
                        IsNotAtid = true;
                        IsAtid = false;
                    }

                    // Each dotted spelling returned here becomes a separate result.
                    WordOptions = Dot.FixWordWithMosheVechalev(pFirstLetter, WordsList[i].Dotted, IsAtid, IsNotAtid);
                    for (j = 0; j < WordOptions.Count; j++)
                    {
                        // A form that already has prefixes is kept only for prefix spellings that
                        // FixWordWithMosheVechalev marks as not Known.
                        if (WordsList[i].Tehiliyot.Length <= 0 || ! WordOptions[j].Known)
                        {
                            // NotDotted becomes the prefix letter plus pWord. The constructor
                            // takes Tehiliyot as the letters in front of OriginalNotDotted's
                            // length, unless IsEndsWithGeresh is passed and Shiyuch is not Full,
                            // in which case both prefix strings stay empty. Words whose Kind is
                            // neither Shem nor Poal are not carried over.
                            if (WordsList[i].Kind == Sug.Shem)
                                ResultsList.Add(new Noun(pFirstLetter.ToString() + pWord, WordOptions[j].Word, WordsList[i].OriginalNotDotted, WordsList[i].OriginalDotted, WordsList[i].LastUpdated, IsEndsWithGeresh, WordsList[i].Shiyuch, WordsList[i].BgdKftWithoutDagesh, WordsList[i].Known || WordOptions[j].Known));
                            else if (WordsList[i].Kind == Sug.Poal)
                            {
                                RealPoal = (Poal)WordsList[i];
                                ResultsList.Add(new Poal(RealPoal.Gizra, RealPoal.Shoresh, RealPoal.MishkalNo, pFirstLetter.ToString() + pWord, WordOptions[j].Word, WordsList[i].OriginalNotDotted, WordsList[i].OriginalDotted, RealPoal.Zeman, RealPoal.Binyan, RealPoal.Guf, RealPoal.Mussa, RealPoal.BgdKftWithoutDagesh, RealPoal.Known || WordOptions[j].Known, RealPoal.LastUpdated, RealPoal.LastUpdatedSecond, RealPoal.PreviousMilla));
                            }
                        }
                    }
                }

                ResultsList.AddRange(NotIncludePrefix);
                return ResultsList;
            }
            else return FoundWordsList;
        }

        public List<Milla> FindWordOptions(string pCurrWord, Boolean pIsLastCharGeresh, Boolean pOnlyOneInitial, Int32 pMaxResultsNum, Boolean pFullKetivOnly, Milla pPreviousWord)
        {
            Int32 i, MaxResults;
            Boolean IsPrevWordLamedHeYudOne, IsPrevWordEndsWithOpenHavara;

            // Both flags are false when there is no previous word, and they steer the dagesh-kal
            // handling in מצא_מופעים.
            IsPrevWordLamedHeYudOne = pPreviousWord != null && pPreviousWord.OriginalNotDotted == "מה" && pPreviousWord.OriginalDotted.EndsWith("ַה");
            IsPrevWordEndsWithOpenHavara = pPreviousWord != null && Dot.EndsWithOpenHavara(pPreviousWord.Dotted);

            MaxResults = pMaxResultsNum;
            List<Milla> WordsInList = מצא_מופעים(pCurrWord, IsPrevWordLamedHeYudOne, IsPrevWordEndsWithOpenHavara, pIsLastCharGeresh, pOnlyOneInitial, pMaxResultsNum, pFullKetivOnly);

            if (WordsInList.Count > 1)
            {
                // PreviousMilla is set only when there are at least two results, so a single
                // result keeps whatever it already had.
                if (pPreviousWord != null)
                {
                    for (i = 0; i < WordsInList.Count; i++)
                    {
                        WordsInList[i].PreviousMilla = pPreviousWord;
                    }
                }
                WordsInList.Sort();
            }

            if (pFullKetivOnly)
            {
                // Runs backwards so RemoveAt does not shift items still to be visited. It keeps
                // only forms whose dotted letters, with the marks removed, match NotDotted in
                // length.
                for (i = WordsInList.Count - 1; i >= 0; i--)
                    if (Dot.WithoutDots(WordsInList[i].Dotted).Length != WordsInList[i].NotDotted.Length) // such as word ends with Masoret
                        WordsInList.RemoveAt(i);
            }

            for (i = 0; i < WordsInList.Count; i++)
            {
                // A noun is flagged when some other verb result has the same Dotted text and the
                // same prefix length. Every other item is explicitly reset to false.
                if (WordsInList[i].Kind == Sug.Shem && WordsInList.FirstOrDefault(t => t.Dotted == WordsInList[i].Dotted && t.Kind == Sug.Poal && t.Tehiliyot.Length == WordsInList[i].Tehiliyot.Length && !t.Equals(WordsInList[i])) != null)
                    WordsInList[i].MayDelete = true;
                else WordsInList[i].MayDelete = false;
            }
            return WordsInList;
        }

        private List<Milla> מצא_מופעים(string פ_מילה_נוכחית, Boolean pLastWordMa, Boolean pIsLastWordEndsWithOpenHavara, Boolean פ_אם_תחילית, Boolean פ_רק_תחילית_אחת, Int32 פ_מספר_תוצאות_מרבי, Boolean pFullKetivOnly)
        {
            List<Milla> רשימת_נתונים = new List<Milla>(), KetivHaserList;
            Milla NewMilla;
            List<Boolean> AddDageshKalList = new List<Boolean>();

            // The top-level call passes '0', so no prefix letter is assumed yet.
            רשימת_נתונים = FindwordsByOrder(פ_מילה_נוכחית, פ_אם_תחילית, פ_רק_תחילית_אחת, פ_מספר_תוצאות_מרבי, '0');
            פ_מספר_תוצאות_מרבי -= רשימת_נתונים.Count;
            // Ketiv-haser variants are searched for 'י' first, then 'ו'. Each search gets whatever
            // budget is left and lowers it.
            if (!pFullKetivOnly)
            {
                KetivHaserList = GetKetivHaserWords(פ_מילה_נוכחית, 'י', פ_אם_תחילית, פ_רק_תחילית_אחת, פ_מספר_תוצאות_מרבי);
                if (KetivHaserList.Count > 0)
                {
                    פ_מספר_תוצאות_מרבי -= KetivHaserList.Count;
                    רשימת_נתונים.AddRange(KetivHaserList);
                }
                KetivHaserList = GetKetivHaserWords(פ_מילה_נוכחית, 'ו', פ_אם_תחילית, פ_רק_תחילית_אחת, פ_מספר_תוצאות_מרבי);
                if (KetivHaserList.Count > 0)
                {
                    פ_מספר_תוצאות_מרבי -= KetivHaserList.Count;
                    רשימת_נתונים.AddRange(KetivHaserList);
                }
            }

            // Saves the count before the loop, so copies appended during the loop are not examined
            // themselves.
            int רשימת_נתונים_מקסימאלי = רשימת_נתונים.Count, i;

            // Starts with one false flag per found word; flags for appended copies are added as
            // false later.
            for (i = 0; i < רשימת_נתונים.Count; ++i)
                AddDageshKalList.Add(false);
            for (i = 0; i < רשימת_נתונים_מקסימאלי; ++i)
            {
                // A word gets a dagesh kal when its dotted form starts with a בגדכפת letter. It
                // also gets one when the previous word is the מה form, the word does not start
                // with "וּ", and its first letter is neither an anti-dagesh letter nor 'ר'.
                if (Dot.IsBegedKefet(רשימת_נתונים[i].Dotted[0]) || (pLastWordMa && !רשימת_נתונים[i].Dotted.StartsWith("וּ") && !Dot.IsAntiDagesh(פ_מילה_נוכחית[0]) && פ_מילה_נוכחית[0] != 'ר'))
                {
                    AddDageshKalList[i] = true;
                    // After an open syllable, a second reading without dagesh is kept as a copy
                    // marked BgdKftWithoutDagesh. No copy is made for a prefixed word whose first
                    // three dotted characters occur in the listed pattern string.
                    if (pIsLastWordEndsWithOpenHavara && (! (רשימת_נתונים[i].Tehiliyot.Length > 0 && "בְפ/בְב/כְכ".Contains(רשימת_נתונים[i].Dotted.Substring(0, 3)))))
                    {
                        AddDageshKalList.Add(false);
                        NewMilla = רשימת_נתונים[i].Shichpul();
                        NewMilla.BgdKftWithoutDagesh = true;
                        רשימת_נתונים.Add(NewMilla);
                    }
                }
                else
                {
                    AddDageshKalList.Add(false);
                }
            }
            // Dagesh is added in a separate pass after every copy exists, so the Shichpul copies
            // keep the form without it. All flags appended above are false, so copies never
            // receive AddDageshKal.
            for (i = 0; i < רשימת_נתונים.Count; ++i)
            {
                if (AddDageshKalList[i])
                    רשימת_נתונים[i].AddDageshKal();
            }
            return רשימת_נתונים;
        }

        /// <summary>
        /// Handles only the first doubled pDoubleChar in pWord. It removes one letter of the pair,
        /// looks the shorter spelling up, then keeps only matches where the letter at that position
        /// is really spelled with the expected marks.
        /// </summary>
        private List<Milla> GetKetivHaserWords(string pWord, char pDoubleChar, bool pIsTehilit, bool pOneTehilit, Int32 pResultsNum)
        {
            Int32 i, DoubleCharIndex, DottedIndex;
            List<Milla> WordsList = new List<Milla>();

            DoubleCharIndex = pWord.IndexOf(pDoubleChar + "" + pDoubleChar);
            if (DoubleCharIndex != -1)
            {
                List<Int32> NormalCharIndexes = new List<Int32>();
                string TempWord = pWord.Remove(DoubleCharIndex, 1);

                WordsList = FindwordsByOrder(TempWord, pIsTehilit, pOneTehilit, pResultsNum, '0');
                // Runs backwards because results are removed by index. A match whose position
                // cannot be mapped into its dotted form (-1) is always dropped.
                for (i = WordsList.Count - 1; i >= 0; i--)
                {
                    bool KeepWord;
                    DottedIndex = Dot.IndexInDottedWord(TempWord, WordsList[i].Dotted, DoubleCharIndex);
                    if (DottedIndex != -1)
                    {
                        string Dotted = WordsList[i].Dotted;
                        // The match is treated as suspect when the mapped letter has no vowel mark
                        // after it. For 'ו' it is also suspect when it carries a shuruk not
                        // followed by another mark, or a holam with no mark, or only a dagesh,
                        // before it. A suspect match survives only for 'י', and only when the
                        // dotted text at that spot is "וּ" or "וֹ".
                        if (DottedIndex < Dotted.Length - 1 && (!Dot.IsNikkud(Dotted[DottedIndex + 1])
                            || (pDoubleChar == 'ו' && ((Dotted[DottedIndex + 1] == Dot.Shuruk && (Dotted.Length <= DottedIndex + 2 || !Dot.IsNikkud(Dotted[DottedIndex + 2])))
                            || (Dotted[DottedIndex + 1] == Dot.Holam && (DottedIndex == 0 || !Dot.IsNikkud(Dotted[DottedIndex - 1]) || Dotted[DottedIndex - 1] == Dot.Dagesh))))))
                            KeepWord = pDoubleChar == 'י' && DottedIndex < Dotted.Length - 2 && (Dotted.Substring(DottedIndex, 2) == "וּ" || Dotted.Substring(DottedIndex, 2) == "וֹ");
                        else KeepWord = true;
                    }
                    else KeepWord = false;

                    if (!KeepWord)
                    {
                        WordsList.RemoveAt(i);
                    }
                }
            }

            return WordsList;
        }

        /// <summary>
        /// Returns the Dotted strings in the same order as the list.
        /// </summary>
        private string[] קבל_רשימת_מילים(List<Milla> pWordsInList)
        {
            string[] WordsList = new string[pWordsInList.Count];
            for (int i = 0; i < pWordsInList.Count; i++)
                WordsList[i] = pWordsInList[i].Dotted;
            return WordsList;
        }

        public void SaveOnDisk()
        {
            MyDataBase.SaveOnDisk();
        }

        /// <summary>
        /// Nouns are keyed by their original forms. Any other Kind is cast to Poal and keyed by
        /// Shoresh and Gizra, and its mishkal's date is updated too.
        /// </summary>
        public void UpdateLastDate(Milla pWord)
        {
            if (pWord.Kind == Sug.Shem)
                MyDataBase.UpdateDate(pWord.OriginalNotDotted, pWord.OriginalDotted);
            else
            {
                MyDataBase.UpdateDate(((Poal)pWord).Shoresh, ((Poal)pWord).Gizra);
                MyDataBase.UpdateMishkalDate(((Poal)pWord).MishkalNo);
            }
        }

        public void Save(Milla NewWord)
        {
            if (NewWord.Kind == Sug.Shem)
                MyDataBase.Save(NewWord.OriginalNotDotted, NewWord.OriginalDotted);
            else
                MyDataBase.Save(((Poal)NewWord).Shoresh, ((Poal)NewWord).Gizra);
        }

        public void SaveShoresh(string NewShoresh, Gizra pGizra)
        {
            MyDataBase.Save(NewShoresh, pGizra);
        }

        /// <summary>
        /// Verbs are deleted by Shoresh alone. The returned list is always new and empty.
        /// </summary>
        public List<Int32> Delete(Milla pWord)
        {
            List<Int32> RetList = new List<Int32>();

            if (pWord.Kind == Sug.Shem)
                MyDataBase.Delete(pWord.OriginalNotDotted, pWord.OriginalDotted);
            else
                MyDataBase.Delete(((Poal)pWord).Shoresh);

            return RetList;
        }

        public int GetNextMishkalId()
        {
            return MyDataBase.GetNextMishkalId();
        }

        public void InsertMishkal(MishkalRecord NewMishkal)
        {
            MyDataBase.InsertMishkal(NewMishkal);
        }
    }
}
