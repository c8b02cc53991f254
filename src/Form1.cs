/*
 * Runs a word-by-word dotting pass over a document that lives either in DocumentBox or, when
 * MyFileAccess reports a Word file, behind its WD calls. StartDotting sets Position and the
 * per-pass flags, then NextWord reads on from Position with ReadWord, selects the word found and
 * fills OptionsList from MyWordSearcher. Choose, SkipWord, UndoChoice and MarkBtn_Click each
 * change the text or the shared state (Position, CurrentWord, PreviousWord, FirstWord, Profit,
 * LastChoice) and then call NextWord again, so these fields must stay in step with the document.
 * The licence check in Form1_Load must pass before the searcher is made, and the database handlers
 * edit through the searcher and then relist the options.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Nikkud
{
    /// <summary>
    /// The main window: the document, its dotting word by word, the database and the licence.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Made only after the licence check passes and made anew after a table is edited; it stays
        /// null when the window closes at load, which is why FormClosing tests it.
        /// </summary>
        private WordSearcher MyWordSearcher;
        private readonly FileAccess MyFileAccess = new FileAccess();
        /// <summary>
        /// Kept for the life of the window, so its choices last from one dotting to the next.
        /// </summary>
        internal readonly RulesOptions Rules = new RulesOptions();
        /// <summary>
        /// Appended to the window title by ShowTitle; set only on a trial and cleared once
        /// registration succeeds.
        /// </summary>
        private string TrialText = string.Empty;
        /// <summary>
        /// True between StartDotting and StopDotting; choosing, skipping, undoing, marking and
        /// adding a word do nothing while it is false.
        /// </summary>
        private bool Dotting;
        /// <summary>
        /// Word is the letters that are looked up (points removed, no final geresh),
        /// UnProcessedWord is the text as it stands in the document, and WordEndPos is the document
        /// position just after it.
        /// </summary>
        private Golem CurrentWord;
        private bool CurrentIsGeresh;
        /// <summary>
        /// Where the next word is looked for.
        /// </summary>
        private int Position;
        /// <summary>
        /// While true, the next chosen option keeps the first letter of the text; any choice or
        /// skip clears it and undo restores it.
        /// </summary>
        private bool FirstWord;
        /// <summary>
        /// The last chosen option, handed to the search with the next word; skip and mark reset it
        /// to null, since the next word then no longer follows a chosen one.
        /// </summary>
        private Milla PreviousWord;
        private decimal Profit;
        /// <summary>
        /// Only one level of undo: it is cleared by undo, by mark and at the start of a pass.
        /// </summary>
        private Choice LastChoice;

        /// <summary>
        /// What the undo of the last choice needs to put back.
        /// </summary>
        private class Choice
        {
            /// <summary>
            /// Undo writes OldWord over NewWord.Length characters from Start, so these must
            /// describe the text right after the choice.
            /// </summary>
            public int Start;
            public string OldWord;
            public string NewWord;
            /// <summary>
            /// State from before the choice, put back as it is by undo.
            /// </summary>
            public Milla PreviousWord;
            public decimal Profit;
            public bool FirstWord;
        }

        public Form1()
        {
            InitializeComponent();
        }

        private bool IsWord
        {
            get { return MyFileAccess.TypeOfFile == FileType.Word; }
        }

        /// <summary>
        /// Derived from the end and the text length; for example WordEndPos 15 with a
        /// five-character UnProcessedWord gives 10. It is valid only while CurrentWord still
        /// matches the document, so it must be read before Replace changes the text.
        /// </summary>
        private int WordStart
        {
            get { return CurrentWord.WordEndPos - CurrentWord.UnProcessedWord.Length; }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // On a failed check the window closes before the searcher exists.
            if (!CheckLicence())
            {
                Close();
                return;
            }
            MyWordSearcher = new WordSearcher();
            ShowTitle();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Rules lives for the whole window, so it is disposed here rather than after each
            // dotting.
            if (IsWord)
                MyFileAccess.WDCloseFile();
            if (MyWordSearcher != null)
                SaveDatabase();
            Rules.Dispose();
        }

        private static void ShowMessage(string pText)
        {
            // Right-aligned and right-to-left reading, to suit the Hebrew messages.
            MessageBox.Show(pText, "ניקוד", MessageBoxButtons.OK, MessageBoxIcon.None,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void ShowTitle()
        {
            // The program name, then " - " and the file name when one is open, then the trial text
            // if any.
            Text = "ניקוד" + (MyFileAccess.Name != null ? " - " + MyFileAccess.Name : string.Empty) + TrialText;
        }

        #region Licence
        /// <summary>
        /// The start check: the first start begins the 30-day trial; once the trial has passed the
        /// program goes on only with the licence password.
        /// </summary>
        private bool CheckLicence()
        {
            Install.PermissionLevel permission;
            try
            {
                // NotAccessed means nothing has been installed yet, so the first start installs
                // and checks again; any exception shows its message and refuses to start.
                permission = Install.CheckIsInstalled();
                if (permission == Install.PermissionLevel.NotAccessed)
                {
                    new Install().InstallProgram();
                    permission = Install.CheckIsInstalled();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                return false;
            }
            // Once the trial has passed, the program starts only if a password is accepted right
            // now.
            if (permission == Install.PermissionLevel.DatePassed)
            {
                ShowMessage("תקופת הניסיון הסתיימה.");
                return Register();
            }
            // DaysToTmpProgram counts whole days left; today is counted too.
            if (permission == Install.PermissionLevel.TempReadWrite)
                TrialText = " - נותרו " + (Install.DaysToTmpProgram() + 1) + " ימי ניסיון";
            // Only the two read-write levels let the program start; any other level closes the
            // window.
            return permission == Install.PermissionLevel.TempReadWrite || permission == Install.PermissionLevel.ReadWrite;
        }

        /// <summary>
        /// Asks for the licence password of this computer; a wrong or empty one is refused.
        /// </summary>
        private bool Register()
        {
            string password = Interaction.InputBox("מספר המחשב: " + Install.GetEncriptedComputerName() +
                Environment.NewLine + "הקש את סיסמת הרישום:", "רישום");
            bool registered;
            try
            {
                // An empty answer, which is also what InputBox returns on cancel, short-circuits
                // before any Install is made and counts as a wrong password.
                registered = password != string.Empty && new Install(password).InstallProgram();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                return false;
            }
            ShowMessage(registered ? "התוכנה נרשמה." : "הסיסמה שגויה.");
            return registered;
        }

        private void RegisterMenuItem_Click(object sender, EventArgs e)
        {
            if (Register())
            {
                TrialText = string.Empty;
                ShowTitle();
            }
        }
        #endregion

        #region Document
        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            // Positions in the old document mean nothing in the new one, so any pass is ended
            // first.
            StopDotting();
            MyFileAccess.OpenFile(DocumentBox, Encoding.UTF8);
            ShowTitle();
        }

        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            MyFileAccess.SaveFile(DocumentBox, Encoding.UTF8);
        }

        private void SaveAsMenuItem_Click(object sender, EventArgs e)
        {
            MyFileAccess.SaveNewFile(DocumentBox, Encoding.UTF8);
            ShowTitle();
        }

        /// <summary>
        /// The text of the document from pStart to its end.
        /// </summary>
        private string TextFrom(int pStart)
        {
            // The start is clamped, so a position past the end yields an empty string, which
            // ReadWord reports as end of file.
            if (!IsWord)
                return DocumentBox.Text.Substring(Math.Min(pStart, DocumentBox.TextLength));
            // The Word path moves the selection to pStart and then reads every remaining character
            // from there.
            MyFileAccess.WDSetSelectionStart(pStart);
            return MyFileAccess.NextChars(MyFileAccess.TextLength - pStart);
        }

        /// <summary>
        /// Both paths select the span and write over it; note that WDSelect takes a start and an
        /// end, while the text box takes a start and a length.
        /// </summary>
        private void Replace(int pStart, int pLength, string pText)
        {
            if (IsWord)
            {
                MyFileAccess.WDSelect(pStart, pStart + pLength);
                MyFileAccess.WDDotCurrentWord(pText);
            }
            else
            {
                DocumentBox.Select(pStart, pLength);
                DocumentBox.SelectedText = pText;
            }
        }
        #endregion

        #region Dotting
        /// <summary>
        /// Reads the next word of pText, which stands at pOffset in the document: a run of letters,
        /// points and the marks of Dot.IsPartOfMilla, without the marks at its ends. A final geresh
        /// stays with the word in the document but not in the word looked up.
        /// </summary>
        internal static NextWordResult ReadWord(string pText, int pOffset, bool pStepOverDotted, out Golem pWord, out bool pIsLastCharGeresh)
        {
            int start = 0, end;
            pWord = new Golem();
            pIsLastCharGeresh = false;
            // Step one: skip everything up to the first letter; if there is none, the end position
            // is still set so the caller's Position reaches the end.
            while (start < pText.Length && !Dot.IsOt(pText[start]))
                start++;
            if (start == pText.Length)
            {
                pWord.WordEndPos = pOffset + start;
                return NextWordResult.EndOfFile;
            }
            end = start;
            // Step two: extend over word characters, then trim back trailing marks that are
            // neither letter nor point; the loop stops at the latest at the first letter, since
            // pText[start] is one.
            while (end < pText.Length && Dot.IsPartOfMilla(pText[end]))
                end++;
            while (!Dot.IsOt(pText[end - 1]) && !Dot.IsNikkud(pText[end - 1]))
                end--;
            pWord.Word = pText.Substring(start, end - start);
            // A geresh just after the trimmed end is counted into UnProcessedWord and WordEndPos
            // but kept out of Word.
            pIsLastCharGeresh = end < pText.Length && pText[end] == '\'';
            if (pIsLastCharGeresh)
                end++;
            pWord.UnProcessedWord = pText.Substring(start, end - start);
            pWord.WordEndPos = pOffset + end;
            // WordEndPos is already set, so a stepped-over word is resumed after; otherwise its
            // points are removed so the lookup sees bare letters.
            if (Dot.IsDotted(pWord.Word))
            {
                if (pStepOverDotted)
                    return NextWordResult.StepOver;
                pWord.Word = Dot.WithoutDots(pWord.Word);
            }
            return NextWordResult.WordFound;
        }

        private void StartMenuItem_Click(object sender, EventArgs e)
        {
            Rules.ShowDialog(this);
            // Mono leaves the owner disabled when a modal window is hidden rather than closed.
            Enabled = true;
            StartDotting();
        }

        /// <summary>
        /// Starts dotting by the choices of Rules.
        /// </summary>
        internal void StartDotting()
        {
            // Starts at the beginning, or else at the caret of whichever document is open.
            Position = Rules.StartDotFromBeginningCB.Checked ? 0 : IsWord ? MyFileAccess.SelectionStart : DocumentBox.SelectionStart;
            FirstWord = Rules.FirstLetterSpecCB.Checked;
            PreviousWord = null;
            LastChoice = null;
            Profit = 0;
            ShowProfit();
            Dotting = true;
            // Marking needs the Word calls, so the button is enabled only for Word files.
            MarkBtn.Enabled = IsWord;
            NextWord();
        }

        internal void StopDotting()
        {
            Dotting = false;
            OptionsList.Items.Clear();
            CurrentWordLbl.Text = string.Empty;
        }

        /// <summary>
        /// Finds the next word from Position, selects it and lists its options. At the end of the
        /// text the dotting stops and the profit is told.
        /// </summary>
        private void NextWord()
        {
            NextWordResult result;
            do
            {
                result = ReadWord(TextFrom(Position), Position, Rules.StepOverDottedCB.Checked, out CurrentWord, out CurrentIsGeresh);
                Position = CurrentWord.WordEndPos;
            } while (result == NextWordResult.StepOver);
            if (result == NextWordResult.EndOfFile)
            {
                StopDotting();
                ShowMessage("הניקוד הסתיים. רווח: " + Profit + " ₪");
                return;
            }
            // Word selects by start and end, the text box by start and length; ScrollToCaret keeps
            // the word in view.
            if (IsWord)
                MyFileAccess.WDSelect(WordStart, CurrentWord.WordEndPos);
            else
            {
                DocumentBox.Select(WordStart, CurrentWord.UnProcessedWord.Length);
                DocumentBox.ScrollToCaret();
            }
            CurrentWordLbl.Text = CurrentWord.UnProcessedWord;
            ShowOptions();
        }

        /// <summary>
        /// Looks up the current word and lists its options, best first.
        /// </summary>
        private void ShowOptions()
        {
            int maxResults;
            // Text that does not parse leaves maxResults at 0.
            int.TryParse(Rules.MaxResultsNumberTxt.Text, out maxResults);
            OptionsList.Items.Clear();
            foreach (Milla option in MyWordSearcher.FindWordOptions(CurrentWord.Word, CurrentIsGeresh,
                Rules.OnePrefixKindCB.Checked, maxResults, Rules.FullKtivCB.Checked, PreviousWord))
                OptionsList.Items.Add(option);
            // Preselecting the first option and focusing the list lets Enter take the best option
            // at once.
            if (OptionsList.Items.Count > 0)
                OptionsList.SelectedIndex = 0;
            OptionsList.Focus();
        }

        private void RefreshOptions()
        {
            // Outside a pass CurrentWord may not describe anything, so there is nothing to relist.
            if (Dotting)
                ShowOptions();
        }

        private void ShowProfit()
        {
            ProfitLbl.Text = "רווח: " + Profit + " ₪";
        }

        /// <summary>
        /// Puts the selected option in place of the current word, records the choice and goes on
        /// to the next word.
        /// </summary>
        internal void Choose()
        {
            Milla option = (Milla)OptionsList.SelectedItem;
            decimal benefit;
            if (!Dotting || option == null)
                return;
            string newWord = option.Dotted;
            // For example, with an option whose first letter carries two points, second skips
            // those points and stops at index 3, the next letter; the result is the text's own
            // first character followed by the option from index 3, so the points of the first
            // letter are dropped.
            if (FirstWord)
            {
                // The first letter stays as it is in the text; the rest is the option from its
                // second letter on.
                int second = 1;
                while (second < newWord.Length && !Dot.IsOt(newWord[second]))
                    second++;
                newWord = CurrentWord.UnProcessedWord[0] + newWord.Substring(second);
            }
            // Captured before Replace, because WordStart and UnProcessedWord still describe the
            // old text only until then.
            LastChoice = new Choice { Start = WordStart, OldWord = CurrentWord.UnProcessedWord, NewWord = newWord, PreviousWord = PreviousWord, Profit = Profit, FirstWord = FirstWord };
            Replace(WordStart, CurrentWord.UnProcessedWord.Length, newWord);
            MyWordSearcher.UpdateLastDate(option);
            PreviousWord = option;
            // An unparseable benefit counts as 0; per character it is multiplied by the bare
            // letter count, so a benefit of 0.5 on a four-letter word adds 2.
            decimal.TryParse(Rules.BenefitTxt.Text, out benefit);
            Profit += Rules.BenefitCharRb.Checked ? benefit * CurrentWord.Word.Length : benefit;
            ShowProfit();
            FirstWord = false;
            // The new word may be longer than the old one, so the next search starts from Start
            // plus the new length rather than from the old WordEndPos.
            Position = LastChoice.Start + newWord.Length;
            NextWord();
        }

        internal void SkipWord()
        {
            if (!Dotting)
                return;
            PreviousWord = null;
            FirstWord = false;
            NextWord();
        }

        /// <summary>
        /// Takes back the last choice and goes back to its word.
        /// </summary>
        internal void UndoChoice()
        {
            if (!Dotting || LastChoice == null)
                return;
            // Word reverts its own last edit; the text box writes the old word back over the span
            // of the new one.
            if (IsWord)
                MyFileAccess.WDCancel();
            else
                Replace(LastChoice.Start, LastChoice.NewWord.Length, LastChoice.OldWord);
            PreviousWord = LastChoice.PreviousWord;
            Profit = LastChoice.Profit;
            FirstWord = LastChoice.FirstWord;
            // Going back to the word's start makes NextWord find the same word again.
            Position = LastChoice.Start;
            LastChoice = null;
            ShowProfit();
            NextWord();
        }

        private void OptionsList_DoubleClick(object sender, EventArgs e)
        {
            Choose();
        }

        private void OptionsList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Choose();
        }

        private void SkipBtn_Click(object sender, EventArgs e)
        {
            SkipWord();
        }

        private void UndoBtn_Click(object sender, EventArgs e)
        {
            UndoChoice();
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            StopDotting();
        }

        /// <summary>
        /// Writes the uncertain word twice, highlighted, and goes on after both.
        /// </summary>
        private void MarkBtn_Click(object sender, EventArgs e)
        {
            if (!Dotting || !IsWord)
                return;
            // Taken before the change so the growth of the document shows how far the text after
            // the word has moved: with 1000 characters before, 1012 after and WordEndPos 50, the
            // next search starts at 62.
            int length = MyFileAccess.TextLength;
            MyFileAccess.WDSelect(WordStart, CurrentWord.WordEndPos);
            MyFileAccess.WDMultiplyWithHighlight();
            Position = CurrentWord.WordEndPos + MyFileAccess.TextLength - length;
            PreviousWord = null;
            LastChoice = null;
            NextWord();
        }

        private void PropertiesBtn_Click(object sender, EventArgs e)
        {
            if (OptionsList.SelectedItem != null)
                using (WordProperties form = new WordProperties(OptionsList.SelectedItem))
                    form.ShowDialog(this);
        }
        #endregion

        #region Database
        /// <summary>
        /// Returns false after showing the error; EditTable relies on this to open no table over
        /// unsaved changes.
        /// </summary>
        private bool SaveDatabase()
        {
            try
            {
                MyWordSearcher.SaveOnDisk();
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
                return false;
            }
        }

        private void AddWordBtn_Click(object sender, EventArgs e)
        {
            if (!Dotting)
                return;
            using (AddShoresh form = new AddShoresh(CurrentWord.Word))
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The new noun is dated now, and the options are relisted at once so it can be
                    // chosen for the current word.
                    MyWordSearcher.Save(new Noun(form.ShoreshTxt.Text, form.DottedTxt.Text, DateTime.Now));
                    ShowOptions();
                }
        }

        private void ChangeWordBtn_Click(object sender, EventArgs e)
        {
            Milla option = (Milla)OptionsList.SelectedItem;
            // Only options of kind Sug.Shem can be changed here.
            if (option == null || option.Kind != Sug.Shem)
                return;
            using (AddShoresh form = new AddShoresh(option.OriginalDotted, false))
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // The old row is deleted first; if Delete throws, Save is skipped, and the
                        // options are relisted either way.
                        MyWordSearcher.Delete(option);
                        MyWordSearcher.Save(new Noun(option.OriginalNotDotted, form.DottedTxt.Text, DateTime.Now));
                    }
                    catch (Exception ex)
                    {
                        ShowMessage(ex.Message);
                    }
                    ShowOptions();
                }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            Milla option = (Milla)OptionsList.SelectedItem;
            if (option == null)
                return;
            try
            {
                MyWordSearcher.Delete(option);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            ShowOptions();
        }

        private void AddShoreshMenuItem_Click(object sender, EventArgs e)
        {
            using (AddShoresh form = new AddShoresh())
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The combo box index is cast straight to Gizra, so its items must stay in the
                    // order of that enum.
                    MyWordSearcher.SaveShoresh(form.ShoreshTxt.Text, (Gizra)form.GizraCb.SelectedIndex);
                    RefreshOptions();
                }
        }

        private void AddMishkalMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog fills this record; it is inserted only after OK, under the next id the
            // searcher hands out.
            MishkalRecord record = new MishkalRecord();
            DialogResult result;
            using (AddMishkal form = new AddMishkal(record, MyWordSearcher.GetNextMishkalId()))
                result = form.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                try
                {
                    MyWordSearcher.InsertMishkal(record);
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
                RefreshOptions();
            }
        }

        private void SaveDataMenuItem_Click(object sender, EventArgs e)
        {
            SaveDatabase();
        }

        /// <summary>
        /// Pending changes are saved before a table opens; after it closes the searcher is made
        /// anew, so the dotting uses the edited rows.
        /// </summary>
        private void EditTable(Form pTable)
        {
            // The table is disposed even when the save fails, and that early return also leaves
            // the old searcher in place.
            using (pTable)
            {
                if (!SaveDatabase())
                    return;
                pTable.ShowDialog(this);
            }
            try
            {
                // If building the searcher throws, the old one is kept and the options come from
                // it.
                MyWordSearcher = new WordSearcher();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            RefreshOptions();
        }

        private void ShorashimTableMenuItem_Click(object sender, EventArgs e)
        {
            EditTable(new ShorashimTable());
        }

        private void MishkalimTableMenuItem_Click(object sender, EventArgs e)
        {
            EditTable(new MishkalimTable());
        }
        #endregion
    }
}
