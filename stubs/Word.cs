// Stand-in for Microsoft Word (Microsoft.Office.Interop.Word), a host program that cannot run
// here: only the types and members that WordFile calls, over a plain-text document held in
// memory. The file is read as UTF-8 text when opened and written back when saved. Selection,
// typing, copy and paste, moves by character and word, highlight and undo of the last edits work
// on that text; there is no Word window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState { wdWindowStateNormal, wdWindowStateMaximize }
    public enum WdSaveOptions { wdDoNotSaveChanges }
    public enum WdUnits { wdCharacter, wdWord }
    public enum WdRecoveryType { wdFormatOriginalFormatting }
    public enum WdColorIndex { wdNoHighlight, wdYellow }

    public class ApplicationClass
    {
        private readonly Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        public bool Visible { get; set; }

        public Window ActiveWindow
        {
            get { return documents.Last.ActiveWindow; }
        }

        /// <summary>
        /// There is no Word process here to end: the document's window is closed.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.Last.ActiveWindow.Active = false;
        }
    }

    public class Documents
    {
        internal Document Last;

        /// <summary>
        /// Only the file name is used; the other arguments keep Word's positions.
        /// </summary>
        public Document Open(ref object FileName, ref object a2, ref object ReadOnly, ref object a4,
            ref object a5, ref object a6, ref object a7, ref object a8, ref object a9, ref object a10,
            ref object a11, ref object Visible, ref object a13, ref object a14, ref object a15, ref object a16)
        {
            Last = new Document((string)FileName);
            return Last;
        }
    }

    /// <summary>
    /// The text, one highlight colour a character, and the states before the last edits.
    /// </summary>
    public class Document
    {
        private string path;
        internal string Text = string.Empty;
        internal List<WdColorIndex> Colors = new List<WdColorIndex>();
        private readonly Stack<Tuple<string, List<WdColorIndex>, int, int>> undo = new Stack<Tuple<string, List<WdColorIndex>, int, int>>();

        public Document()
        {
            ActiveWindow = new Window(this);
        }

        internal Document(string pPath) : this()
        {
            path = pPath;
            Text = File.ReadAllText(pPath, Encoding.UTF8);
            Colors = Enumerable.Repeat(WdColorIndex.wdNoHighlight, Text.Length).ToList();
            ActiveWindow.Active = true;
        }

        public Window ActiveWindow { get; private set; }

        public Characters Characters
        {
            get { return new Characters(this); }
        }

        public void Save()
        {
            File.WriteAllText(path, Text, new UTF8Encoding(false));
        }

        /// <summary>
        /// Saves to FileName, which later saves go to.
        /// </summary>
        public void SaveAs(ref object FileName)
        {
            path = (string)FileName;
            Save();
        }

        public Range Range(int Start, int End)
        {
            return new Range(this, Start, End);
        }

        public void Undo(ref object Times)
        {
            for (int i = 0; i < (int)Times && undo.Count > 0; i++)
            {
                Tuple<string, List<WdColorIndex>, int, int> state = undo.Pop();
                Text = state.Item1;
                Colors = state.Item2;
                ActiveWindow.Selection.SetRange(state.Item3, state.Item4);
            }
        }

        internal int Clamp(int pPosition)
        {
            return Math.Max(0, Math.Min(pPosition, Text.Length));
        }

        /// <summary>
        /// One edit that Undo can take back: pStart to pEnd becomes pValue in pColors.
        /// </summary>
        internal void Replace(int pStart, int pEnd, string pValue, IEnumerable<WdColorIndex> pColors)
        {
            Selection s = ActiveWindow.Selection;
            undo.Push(Tuple.Create(Text, new List<WdColorIndex>(Colors), s.Start, s.End));
            Text = Text.Substring(0, pStart) + pValue + Text.Substring(pEnd);
            Colors.RemoveRange(pStart, pEnd - pStart);
            Colors.InsertRange(pStart, pColors);
        }
    }

    public class DocumentClass : Document
    {
    }

    public class Window
    {
        internal Window(Document pDocument)
        {
            Document = pDocument;
            Selection = new Selection(pDocument);
            Panes = new Panes(Selection);
        }

        public Document Document { get; private set; }
        public Selection Selection { get; private set; }
        public Panes Panes { get; private set; }
        public bool Active { get; internal set; }
        public WdWindowState WindowState { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Left { get; set; }

        public void SetFocus()
        {
        }

        public void ScrollIntoView(Range obj, ref object Start)
        {
        }

        public void Close(ref object SaveChanges, ref object RouteDocument)
        {
            Active = false;
        }
    }

    /// <summary>
    /// The text has one pane, the main one.
    /// </summary>
    public class Panes
    {
        private readonly Pane main;

        internal Panes(Selection pSelection)
        {
            main = new Pane(pSelection);
        }

        public int Count
        {
            get { return 1; }
        }

        public Pane this[int Index]
        {
            get { return main; }
        }
    }

    public class Pane
    {
        internal Pane(Selection pSelection)
        {
            Selection = pSelection;
        }

        public Selection Selection { get; private set; }
    }

    public class Selection
    {
        private readonly Document doc;
        private int start, end;
        private static string clipText = string.Empty;
        private static List<WdColorIndex> clipColors = new List<WdColorIndex>();

        internal Selection(Document pDocument)
        {
            doc = pDocument;
        }

        /// <summary>
        /// Moving the start past the end takes the end along.
        /// </summary>
        public int Start
        {
            get { return start; }
            set
            {
                start = doc.Clamp(value);
                end = Math.Max(start, end);
            }
        }

        /// <summary>
        /// Moving the end before the start takes the start along.
        /// </summary>
        public int End
        {
            get { return end; }
            set
            {
                end = doc.Clamp(value);
                start = Math.Min(start, end);
            }
        }

        /// <summary>
        /// Counts the paragraph mark that ends the text, as Word does.
        /// </summary>
        public int StoryLength
        {
            get { return doc.Text.Length + 1; }
        }

        public bool Active
        {
            get { return true; }
        }

        /// <summary>
        /// Replaces the selected text; the selection then holds the new text.
        /// </summary>
        public string Text
        {
            set
            {
                doc.Replace(start, end, value, Enumerable.Repeat(WdColorIndex.wdNoHighlight, value.Length));
                end = start + value.Length;
            }
        }

        public Range Range
        {
            get { return new Range(doc, start, end); }
        }

        public IEnumerable<Footnote> Footnotes
        {
            get { return new Footnote[0]; }
        }

        public void SetRange(int Start, int End)
        {
            start = doc.Clamp(Start);
            end = Math.Max(start, doc.Clamp(End));
        }

        public void Copy()
        {
            clipText = doc.Text.Substring(start, end - start);
            clipColors = doc.Colors.GetRange(start, end - start);
        }

        public void PasteAndFormat(WdRecoveryType Type)
        {
            Insert(clipText, clipColors);
        }

        public void TypeText(string Text)
        {
            Insert(Text, Enumerable.Repeat(WdColorIndex.wdNoHighlight, Text.Length));
        }

        /// <summary>
        /// Deletes the selection, or the character before the insertion point.
        /// </summary>
        public void TypeBackspace()
        {
            if (start == end && start > 0)
                start--;
            Insert(string.Empty, new WdColorIndex[0]);
        }

        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            return Move((WdUnits)Unit, (int)Count, 1);
        }

        public int MoveLeft(ref object Unit, ref object Count, ref object Extend)
        {
            return Move((WdUnits)Unit, (int)Count, -1);
        }

        private void Insert(string pText, IEnumerable<WdColorIndex> pColors)
        {
            doc.Replace(start, end, pText, pColors);
            start += pText.Length;
            end = start;
        }

        /// <summary>
        /// A selection first collapses to the side of the move, which counts as one unit. A word
        /// is a run of letters, digits and points with the spaces after it, or one other mark.
        /// </summary>
        private int Move(WdUnits pUnit, int pCount, int pDirection)
        {
            int position = pDirection > 0 ? end : start;
            int moved = 0;
            if (start != end)
                moved = 1;
            string text = doc.Text;
            for (; moved < pCount; moved++)
            {
                if (pUnit == WdUnits.wdCharacter)
                    position = doc.Clamp(position + pDirection);
                else if (pDirection > 0 && position < text.Length)
                {
                    position++;
                    if (IsWordChar(text[position - 1]))
                        while (position < text.Length && IsWordChar(text[position]))
                            position++;
                    while (position < text.Length && char.IsWhiteSpace(text[position]))
                        position++;
                }
                else if (pDirection < 0 && position > 0)
                {
                    while (position > 0 && char.IsWhiteSpace(text[position - 1]))
                        position--;
                    if (position > 0 && IsWordChar(text[position - 1]))
                        while (position > 0 && IsWordChar(text[position - 1]))
                            position--;
                    else if (position > 0)
                        position--;
                }
            }
            start = end = position;
            return moved;
        }

        private static bool IsWordChar(char pChar)
        {
            return char.IsLetterOrDigit(pChar) || char.GetUnicodeCategory(pChar) == System.Globalization.UnicodeCategory.NonSpacingMark;
        }
    }

    public class Range
    {
        private readonly Document doc;

        internal Range(Document pDocument, int pStart, int pEnd)
        {
            doc = pDocument;
            Start = pDocument.Clamp(pStart);
            End = Math.Max(Start, pDocument.Clamp(pEnd));
        }

        public int Start { get; private set; }
        public int End { get; private set; }

        public string Text
        {
            get { return doc.Text.Substring(Start, End - Start); }
        }

        public WdColorIndex HighlightColorIndex
        {
            set { doc.Replace(Start, End, Text, Enumerable.Repeat(value, End - Start)); }
        }
    }

    /// <summary>
    /// The characters of the text, counted from 1.
    /// </summary>
    public class Characters
    {
        private readonly Document doc;

        internal Characters(Document pDocument)
        {
            doc = pDocument;
        }

        public Range this[int Index]
        {
            get { return new Range(doc, Index - 1, Index); }
        }
    }

    public class Footnote
    {
        public Range Range { get; private set; }
    }
}
