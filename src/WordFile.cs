/*
 * Wraps one Word document, opened through COM in a Word application started just for it, and
 * treats its selection as a cursor that callers read ahead from, move, replace and highlight. The
 * constructor opens the file at once and shows a window shifted 80 points to the right. Most
 * members then work through document.ActiveWindow, so they need a successful open and a window
 * that is still open. NextChars reads text forward from the selection start without moving it: it
 * takes footnote text when a second pane is active and jumps past hyperlink field text.
 * DotCurrentWord writes a replacement and steps past it, Cancel undoes one step, and Close quits
 * Word without saving.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace Nikkud
{
    class WordFile
    {
        #region private fields
        /// <summary>
        /// Created in Open and quit by Close; any window reached through WordApp belongs to this
        /// instance.
        /// </summary>
        private ApplicationClass WordApp;
        private Document document;
        private string fullName;
        private string name;
        #endregion
        #region properties
        /// <summary>
        /// One less than the length of the selection's story, so a StoryLength of 101 gives 100;
        /// NextChars treats this as the end of readable text.
        /// </summary>
        private int mTextLength
        {
            get { return document.ActiveWindow.Selection.StoryLength - 1; }
        }

        public int TextLength
        {
            get { return mTextLength; }
        }
        /// <summary>
        /// Read live from Word on each get, so it follows every move of the selection, including
        /// moves made by the methods below.
        /// </summary>
        public int SelectionStart
        {
            get { return document.ActiveWindow.Selection.Start; }
        }
        public string FullName
        {
            get { return fullName; }
            private set { fullName = value; }
        }
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }
        /// <summary>
        /// Always true; nothing checks window order.
        /// </summary>
        public bool IsOnTop
        {
            get { return true; }
        }
        #endregion
        /// <summary>
        /// Opening happens here, so a failed open throws out of the constructor.
        /// </summary>
        public WordFile(string FileName)
        {
            FullName = FileName;
            Open();
        }
        private void Open()
        {
            WordApp = new ApplicationClass();

            // Set by Documents.Open below; if the open throws, it stays null for the catch block.
            document = null;
            // Documents.Open takes every argument by ref as object, so each value needs its own
            // local.
            Object fileNameObj = FullName;
            Object missing = System.Reflection.Missing.Value;
            Object falseobj = false;
            Object trueobj = true;
            try
            {
                // The third argument opens the file for editing (ReadOnly false) and the twelfth
                // makes it visible; the other arguments keep Word's defaults.
                this.document = this.WordApp.Documents.Open(ref fileNameObj, ref missing, ref falseobj, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref trueobj, ref missing, ref missing, ref missing, ref missing);
                WordApp.Visible = true;
                WordApp.ActiveWindow.WindowState = WdWindowState.wdWindowStateMaximize;
                // The window is maximized only to read the full size, then restored: a maximized
                // width of 1000 gives a window 920 wide placed 80 from the left edge.
                int width = WordApp.ActiveWindow.Width;
                int height = WordApp.ActiveWindow.Height;
                WordApp.ActiveWindow.WindowState = WdWindowState.wdWindowStateNormal;
                WordApp.ActiveWindow.Width = width - 80;
                WordApp.ActiveWindow.Height = height;
                WordApp.ActiveWindow.Left = 80;
            }
            catch (Exception)
            {
                // If the open itself failed, document is still null and nothing is closed; the
                // bare throw rethrows the original exception.
                if (document != null && document.ActiveWindow.Active)
                    Close();
                throw;
            }
        }
        private void BringNikkudToFront(object sender, EventArgs e)
        {
        }
        public void Save()
        {

            try
            {
                // Only a COMException is caught, and it is shown in a right-to-left message box;
                // the method then returns normally. Other exceptions propagate.
                document.Save();
            }
            catch (COMException e)
            {
                MessageBox.Show("הקובץ לא נשמר: " + e.Message, "שגיאה בשמירה", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            }
        }
        /// <summary>
        /// Saves the document under a new name, which it keeps from then on.
        /// </summary>
        public void SaveAs(string pFullName)
        {
            // FullName changes before the save runs, so it holds the new path even if SaveAs
            // throws.
            FullName = pFullName;
            Object fileNameObj = pFullName;
            // Only the file name is passed; all other save options stay at Word's defaults.
            document.SaveAs(ref fileNameObj);
        }
        /// <summary>
        /// Closes the active window without saving and quits the Word started for it; COM errors
        /// are swallowed, so closing an already closed window is silent.
        /// </summary>
        public void Close()
        {
            Object missingValue = System.Reflection.Missing.Value;
            Object doNotSave = WdSaveOptions.wdDoNotSaveChanges;
            try
            {
                WordApp.ActiveWindow.Close(ref doNotSave, ref missingValue);
                WordApp.Quit(ref doNotSave, ref missingValue, ref missingValue);
            }
            catch (COMException)
            {
            }
        }
        public void SetSelectionStart(int Position)
        {
            // Positions count from 0 before the first character, the same scale as SelectionStart
            // and NextChars.
            document.ActiveWindow.Selection.Start = Position;
        }
        public void DotCurrentWord(string pDottedWord)
        {
            // Setting Text replaces the selected characters; moving Start to End afterwards leaves
            // the cursor just past the new text, so the next read begins after it.
            document.ActiveWindow.Selection.Text = pDottedWord;
            document.ActiveWindow.Selection.Start = document.ActiveWindow.Selection.End;
        }
        public void Focus()
        {
            try
            {
                // Any COMException is swallowed, so a failed focus attempt is silent.
                document.ActiveWindow.SetFocus();
            }
            catch (COMException)
            {
            }
        }
        public void DeselectAll()
        {
            // Collapses to the start, so the cursor sits before the text that was selected.
            document.ActiveWindow.Selection.End = document.ActiveWindow.Selection.Start;
        }
        public void MultiplyWithHighlight()
        {
            Object wdChar = WdUnits.wdCharacter;
            Object wdWord = WdUnits.wdWord;
            Object one = 1;
            Object two = 2;
            Object missing = System.Reflection.Missing.Value;
            // The highlight is applied before Copy, so the copy pasted after the "/" is also
            // yellow. Copy replaces the system clipboard contents.
            Highlight();
            document.ActiveWindow.Selection.Copy();
            document.ActiveWindow.Selection.MoveRight(ref wdChar, ref one, ref missing);
            document.ActiveWindow.Selection.TypeText("/");
            document.ActiveWindow.Selection.PasteAndFormat(WdRecoveryType.wdFormatOriginalFormatting);
            document.ActiveWindow.Selection.MoveLeft(ref wdWord, ref one, ref missing);
            document.ActiveWindow.Selection.TypeBackspace();
            document.ActiveWindow.Selection.MoveLeft(ref wdWord, ref two, ref missing);
        }
        public void Highlight()
        {
            document.ActiveWindow.Selection.Range.HighlightColorIndex = WdColorIndex.wdYellow;
        }
        public char CharInPos(int pPos)
        {
            // Word's Characters collection counts from 1 while positions here count from 0, so
            // pPos 0 reads Characters[1]; Text[0] is the first char of that item.
            return document.ActiveWindow.Document.Characters[1 + pPos].Text[0];
        }
        public void Select(int pStart, int pEnd)
        {

            // True makes ScrollIntoView align on the start of the range rather than its end.
            Object start = true;
            document.ActiveWindow.Selection.SetRange(pStart, pEnd);
            document.ActiveWindow.ScrollIntoView(document.ActiveWindow.Selection.Range, ref start);
        }
        public void Cancel()
        {
            Object times = 1;
            // Reverts one undo step of the document.
            document.ActiveWindow.Document.Undo(ref times);
        }
        /// <summary>
        /// All footnotes in the selection are joined into one string, each with a "☺ " prefix and a
        /// trailing '\r'. The loop stops once the string reaches past SelectionStart plus pLength.
        /// Example: SelectionStart 10 and pLength 5 stop it at length 15 or more. If the string
        /// stays shorter, the length is cut to what remains, and nothing remains when it ends before
        /// SelectionStart.
        /// </summary>
        private string NextCharsFootnote(int pLength)
        {
            string toRet = string.Empty;
            foreach (Footnote f in document.ActiveWindow.Selection.Footnotes)
            {
                toRet += "☺ " + f.Range.Text + '\r';
                if (toRet.Length - pLength >= SelectionStart) break;
            }
            if (toRet.Length < SelectionStart + pLength)
                pLength = Math.Max(0, toRet.Length - SelectionStart);
            return toRet.Substring(Math.Min(SelectionStart, toRet.Length), pLength);
        }
        /// <summary>
        /// Returns up to pLength characters ahead of the selection. It may return more when null
        /// text forces a wider range or when a search window is appended, and fewer near the end of
        /// the text.
        /// </summary>
        internal string NextChars(int pLength)
        {
            string toRet = null;
            int len = mTextLength, Start = document.ActiveWindow.Selection.Start;
            Range r;
            Range rem = null;

            // Panes is 1-based. When a second pane exists and its selection is active, text comes
            // from NextCharsFootnote instead of the main story.
            if (document.ActiveWindow.Panes.Count > 1 && document.ActiveWindow.Panes[2].Selection.Active) 
            {
                toRet = NextCharsFootnote(pLength);
            }
            else
        {
            // A fixed-size read happens only when more than pLength characters remain. Otherwise
            // the rest is read: with len 100, Start 95 and pLength 10, the range is 95 to 100.
            if (len - Start > pLength)
            {
                int n = pLength;
                r = document.Range(Start, Start + n);
                // A range with null Text is widened by pLength on each pass: with Start 50 and
                // pLength 10 it tries 50–60, then 50–70, until Word returns text.
                while (r.Text==null)
                {
                    n += pLength;
                    r = document.Range(Start, Start + n);
                }
                // Field code text is skipped by searching forward in pLength steps, up to the end
                // of the text, for the closing !" and restarting the read just after it.
                if (r.Text.Contains("HYPERLINK"))
                {
                    // This skips the 9 letters of HYPERLINK plus 2 more characters. If the word is
                    // at index 3 of r.Text, i is 14, and rem starts at r.Start + 14 with length
                    // pLength - 1.
                    int i = 11 + r.Text.IndexOf("HYPERLINK");
                    rem = document.Range(r.Start + i, r.Start + i - 1 + pLength);
                    while (!rem.Text.Contains("!\"") && rem.End < len)
                        rem = document.Range(rem.End - 1, rem.End + pLength);
                    // If no !" turns up before len, r keeps its text and the last searched window,
                    // still in rem, is appended to it below.
                    if (rem.Text.Contains("!\""))
                    {
                        i = rem.Text.IndexOf("!\"") + "!\"".Length;
                        r = document.Range(rem.Start + i, rem.Start + i + pLength);
                        rem = null;
                    }
                }
            }
            else
                r = document.Range(Start, len);
            toRet = r.Text;
            if (rem!=null) toRet += rem.Text;
            // Only this branch turns null text into an empty string; the footnote branch returns
            // its own result as is.
            if (toRet == null) toRet = string.Empty;
        }
            return toRet;
        }
    }
}
