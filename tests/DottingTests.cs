/*
 * Tests the dotting workflow of Form1 and the word, search and pointing rules underneath it, all
 * against the database that InFolder builds. StartedForm shows a form with the given text. The
 * Options overloads read the dotted forms either from the list the form displays or straight from
 * a WordSearcher. Each test follows a fixed order: it sets the rules, calls StartDotting, then
 * Choose, SkipWord, UndoChoice or mark, and ends with StopDotting. Only then are the text and the
 * profit label checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Nikkud.Tests
{
    public class DottingTests : InFolder
    {
        private static Form1 StartedForm(string pText)
        {
            Form1 form = new Form1();
            form.Show();
            form.DocumentBox.Text = pText;
            return form;
        }

        private static string[] Options(Form1 pForm)
        {
            // The list items are Milla objects, so the options compare by their Dotted text.
            return pForm.OptionsList.Items.Cast<Milla>().Select(m => m.Dotted).ToArray();
        }

        private static string[] Options(WordSearcher pSearcher, string pWord, Milla pPrevious = null)
        {
            // The flags and the 100 are the same in every call here, so only the word and the
            // previous choice change the result.
            return pSearcher.FindWordOptions(pWord, false, true, 100, false, pPrevious).Select(m => m.Dotted).ToArray();
        }

        [Fact]
        public void DotsATextWordByWordWithSkipUndoAndProfit()
        {
            using (Form1 form = StartedForm("ושמר הילד את הספר בבית"))
            {
                form.Rules.StartDotFromBeginningCB.Checked = true;
                form.Rules.BenefitTxt.Text = "1";
                form.StartDotting();
                Assert.Equal(new[] { "וְשָׁמַר" }, Options(form));
                // Both choices take the selected option, which is the first one by default: הילד
                // becomes הַיֶּלֶד.
                form.Choose();
                form.Choose();
                // The skipped word stays unpointed in the final text.
                form.SkipWord();
                Assert.Equal(new[] { "הַסֵּפֶר", "הֲסֵפֶר" }, Options(form));
                form.OptionsList.SelectedIndex = 1;
                form.Choose();
                // Undo brings back the same options for הספר, and the next Choose then takes the
                // first one again.
                form.UndoChoice();
                Assert.Equal(new[] { "הַסֵּפֶר", "הֲסֵפֶר" }, Options(form));
                form.Choose();
                Assert.Equal(new[] { "בְּבַיִת", "בַּבַּיִת" }, Options(form));
                // Stopping while the options for בבית are shown leaves that word unpointed.
                form.StopDotting();
                Assert.Equal("וְשָׁמַר הַיֶּלֶד את הַסֵּפֶר בבית", form.DocumentBox.Text);
                // The profit is 3 chosen words × 1 = 3. The undone choice is not counted.
                Assert.Equal("רווח: 3 ₪", form.ProfitLbl.Text);
            }
        }

        [Fact]
        public void FromTheCaretTheFirstLetterStaysAndProfitCountsLetters()
        {
            using (Form1 form = StartedForm("ושמר הילד את"))
            {
                // Position 5 is just past ושמר and its space, so dotting starts at הילד.
                form.DocumentBox.SelectionStart = 5;
                form.Rules.FirstLetterSpecCB.Checked = true;
                form.Rules.BenefitCharRb.Checked = true;
                form.Rules.BenefitTxt.Text = "2";
                form.StartDotting();
                form.Choose();
                form.StopDotting();
                Assert.Equal("ושמר היֶּלֶד את", form.DocumentBox.Text);
                // With a charge per letter, the four letters of הילד at 2 each give 8.
                Assert.Equal("רווח: 8 ₪", form.ProfitLbl.Text);
            }
        }

        [Fact]
        public void DotsAWordDocumentWithUndoAndMark()
        {
            string path = Path.Combine(Folder, "a.docx");
            File.WriteAllText(path, "ושמר הילד את");
            using (Form1 form = StartedForm(string.Empty))
            {
                // The form's private MyFileAccess is the one that StopDotting and the save use, so
                // the Word file is set on it and not on a new object.
                FileAccess file = (FileAccess)Field(form, "MyFileAccess");
                SetField(file, "MyWordFile", new WordFile(path));
                file.TypeOfFile = FileType.Word;
                form.Rules.StartDotFromBeginningCB.Checked = true;
                form.StartDotting();
                form.Choose();
                form.UndoChoice();
                form.Choose();
                // The click handler is called by reflection with a null sender and empty
                // arguments. Afterwards the options shown are those of את.
                Call(form, "MarkBtn_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "אֶת", "אֵת" }, Options(form));
                form.StopDotting();
                file.SaveFile(form.DocumentBox, System.Text.Encoding.UTF8);
            }
            // This pins the exact text written back to the Word file after choose, undo, choose
            // and mark.
            Assert.Equal("וְשָׁמַר הילדהילד את", File.ReadAllText(path));
        }

        [Fact]
        public void WordReaderTrimsMarksKeepsGereshAndStepsOverPointedWords()
        {
            Golem word;
            bool geresh;
            // Quotes and the trailing dot are cut from both forms of the word. The end position
            // comes out as 16 from a start of 10.
            Assert.Equal(NextWordResult.WordFound, Form1.ReadWord(" \"הספר\". ", 10, false, out word, out geresh));
            Assert.Equal("הספר", word.Word);
            Assert.Equal("הספר", word.UnProcessedWord);
            Assert.Equal(16, word.WordEndPos);
            Assert.False(geresh);

            Assert.Equal(NextWordResult.WordFound, Form1.ReadWord("ר'.", 0, false, out word, out geresh));
            Assert.Equal("ר", word.Word);
            // The geresh stays in UnProcessedWord, is cut from Word and is reported through the
            // flag. The dot after it is dropped from both.
            Assert.Equal("ר'", word.UnProcessedWord);
            Assert.True(geresh);

            Assert.Equal(NextWordResult.StepOver, Form1.ReadWord("שָׁמַר הילד", 0, true, out word, out geresh));
            // When the flag is true, a word that already has points is stepped over. Its end, 6,
            // counts every letter and point of שָׁמַר.
            Assert.Equal(6, word.WordEndPos);
            Assert.Equal(NextWordResult.WordFound, Form1.ReadWord("שָׁמַר הילד", 0, false, out word, out geresh));
            Assert.Equal("שמר", word.Word);
            // From position 3 only digits and punctuation remain, so there is no word to find.
            Assert.Equal(NextWordResult.EndOfFile, Form1.ReadWord(" 12, ", 3, false, out word, out geresh));
        }

        [Fact]
        public void SearchesReachBothEndsOfTheirLists()
        {
            DBAccess data = new DBAccess();
            Assert.Equal(2, data.FindSynonyms("את", 10).Count);
            Assert.Single(data.FindSynonyms("רבי", 10));
            Assert.NotNull(data.FindShoresh("כתב", Gizra.Shalem));
            Assert.NotNull(data.FindShoresh("שמר", Gizra.Shalem));
            Assert.Single(data.FindMishkalim("כתב"));
            Assert.Single(data.FindMishkalim("יכתוב"));
            Assert.Equal("רַבִּי", data.SortedFindWordForInitials("ר", 10).Single().Dotted);
        }

        [Fact]
        public void PrefixesArePointedBeforeTheWord()
        {
            WordSearcher searcher = new WordSearcher();
            Assert.Equal(new[] { "וְשָׁמַר" }, Options(searcher, "ושמר"));
            Assert.Equal(new[] { "בְּבַיִת", "בַּבַּיִת" }, Options(searcher, "בבית"));
            Assert.Equal(new[] { "הַיֶּלֶד", "הֲיֶלֶד" }, Options(searcher, "הילד"));
            Assert.Equal(new[] { "יִכְתּוֹב" }, Options(searcher, "יכתוב"));
        }

        [Fact]
        public void PrefixRulesKeepTheStemsPoints()
        {
            // The stem's dagesh goes and its vowel stays, with the vowel written first.
            Assert.Equal("סֵפֶר", Dot.CutPrefix("הַסֵּפֶר", 1));
            WordSearcher searcher = new WordSearcher();
            searcher.Save(new Noun("כל", "כֹּל", DateTime.Now));
            // After כל is saved with its dotted form, the prefixed word gets two options built on
            // the stored stem.
            Assert.Equal(new[] { "וְכֹל", "וָכֹל" }, Options(searcher, "וכל"));
            searcher.Save(new Noun("ולד", "וֹלָד", DateTime.Now));
            // A stem that begins with ו gets the shuruk prefix.
            Assert.Equal(new[] { "וּוֹלָד" }, Options(searcher, "וולד"));
            Assert.Equal("וּבְ", new Noun("ובבית", "וּבְבַיִת", "בית", "בַיִת", DateTime.Now).DottedTehiliyot);
            Assert.Equal(שיוך.Kisur, new Noun("משקל", "מִשְׁקְלֵי", DateTime.Now).Shiyuch);
        }

        [Fact]
        public void VerbRulesTakeAShortFutureAndAGutturalBeforeTheLastLetter()
        {
            Assert.Equal("יֵדַע", new Poal(Gizra.Nafi, "ידע", 1, "ידע", "יֵדַע", Zeman.Atid, Binyan.Kal, Guf.Nistar, Guf.None, DateTime.Now, DateTime.Now, null).Dotted);
            // The plain shva under the ע in the input comes out as a hataf patah.
            Assert.Equal("פַּעֲל", new Poal(Gizra.Shalem, "פעל", 1, "פעל", "פַּעְל", Zeman.Avar, Binyan.Kal, Guf.Nistar, Guf.None, DateTime.Now, DateTime.Now, null).Dotted);
        }

        [Fact]
        public void LastChoiceRanksFirst()
        {
            WordSearcher searcher = new WordSearcher();
            Assert.Equal(new[] { "אֶת", "אֵת" }, Options(searcher, "את"));
            // Marking the second option as the latest choice moves it to the top of the next
            // search.
            searcher.UpdateLastDate(searcher.FindWordOptions("את", false, true, 100, false, null)[1]);
            Assert.Equal(new[] { "אֵת", "אֶת" }, Options(searcher, "את"));
        }
    }
}
