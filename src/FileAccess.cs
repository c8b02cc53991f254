/*
 * Opens and saves the document shown in a RichTextBox, tracking its kind in TypeOfFile, and hands
 * Word documents to a WordFile object that the WD methods forward to. OpenFile shows the open
 * dialog again until a .txt, .rtf, .doc or .docx is chosen or the dialog is dismissed. Text and
 * RTF files load into the box, while a Word file opens in a new WordFile and the box is cleared.
 * SaveFile writes according to TypeOfFile, and SaveNewFile asks for a name, sets the type from the
 * extension and then calls SaveFile. An earlier Word document is closed before the type moves away
 * from Word.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Nikkud
{
    class FileAccess
    {
        private const string TxtEnd = ".txt";
        private const string Word3End = ".doc";
        private const string Word7End = ".docx";
        private const string RTFEnd = ".rtf";
        /// <summary>
        /// Selects the branch SaveFile takes, and is set to None in the constructor.
        /// </summary>
        public FileType TypeOfFile;
        /// <summary>
        /// Assigned only in OpenFile when a .doc or .docx is chosen, so every member that reads it
        /// needs that first.
        /// </summary>
        private WordFile MyWordFile;
        private OpenFileDialog _Open;
        private OpenFileDialog Open
        {
            get { return _Open; }
            set { _Open = value; }
        }
        private SaveFileDialog _Save;
        private SaveFileDialog Save
        {
            get { return _Save; }
            set { _Save = value; }
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }
        private string _FullName;
        public string FullName
        {
            get { return _FullName; }
            private set { _FullName = value; }
        }
        public int TextLength
        {
            get { return MyWordFile.TextLength; }
        }
        public int SelectionStart
        {
            get { return MyWordFile.SelectionStart; }
        }

        public FileAccess()
        {
            if (TypeOfFile == FileType.Word)
                MyWordFile.Close();
            Open = new OpenFileDialog();
            Open.Filter =
                "קבצי טקסט עשיר (*.rtf)|*.rtf|"
                +"קבצי טקסט (*.txt)|*.txt|" 
                +"קבצי וורד 2003 (*.doc)|*.doc|"
                +"קבצי וורד (*.docx)|*.docx|"
                +"קבצי נחמן (*.givald)|(*.givald)|"
                +"כל הקבצים|*.*";
            // Filter indexes start at 1, so 6 selects the last filter, all files.
            Open.FilterIndex = 6;
            TypeOfFile = FileType.None;
        }

        private DialogResult ShowDialog()
        {
            return Open.ShowDialog();
        }

        private string GetFileContent(Encoding FileEncoding)
        {
            return File.ReadAllText(Open.FileName, FileEncoding);
        }

        public void WDCloseFile()
        {
            MyWordFile.Close();
        }

        public void OpenFile(RichTextBox Rich, Encoding FileEncoding)
        {
            DialogResult Dresult = ShowDialog();
            // After a file with an unrecognised extension, the error is shown and the dialog opens
            // again. Cancel ends the loop with nothing changed.
            while(Dresult == DialogResult.OK)
            {
                if (Open.FileName.EndsWith(TxtEnd, StringComparison.OrdinalIgnoreCase))
                {
                    // The Word document open until now is closed, as Word holds it.
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.Close();
                    TypeOfFile = FileType.Text;
                    Name = Open.SafeFileName;
                    FullName = Open.FileName;
                    Rich.Text = GetFileContent(FileEncoding);
                    return;
                }
                else if (Open.FileName.EndsWith(RTFEnd, StringComparison.OrdinalIgnoreCase))
                {
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.Close();
                    TypeOfFile = FileType.RichText;
                    Name = Open.SafeFileName;
                    FullName = Open.FileName;
                    try
                    {
                        // LoadFile reads the file as RTF. If that throws, the file's raw text is
                        // shown, read with the given encoding.
                        Rich.LoadFile(Open.FileName);
                    }
                    catch (Exception)
                    {
                        Rich.Text = GetFileContent(FileEncoding);
                    }
                    return;
                }
                else if (Open.FileName.EndsWith(Word7End, StringComparison.OrdinalIgnoreCase) || Open.FileName.EndsWith(Word3End, StringComparison.OrdinalIgnoreCase))
                {
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.Close();
                    // The box is cleared because the content is held and edited through WordFile,
                    // not the box.
                    MyWordFile = new WordFile(Open.FileName);
                    Rich.Clear();
                    TypeOfFile = FileType.Word;
                    Name = Open.SafeFileName;
                    FullName = Open.FileName;
                    return;
                }
                else
                    MessageBox.Show("קובץ זה אינו בעל סיומת rtf, txt, doc או docx",
                        "סוג קובץ שגוי", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                Dresult = Open.ShowDialog();
            }
        }

        public string SaveFile(RichTextBox Rich, Encoding CurrentEncoding)
        {
            if (TypeOfFile == FileType.Text)
            {
                File.WriteAllText(FullName, Rich.Text, CurrentEncoding);
            }
            else if (TypeOfFile == FileType.RichText)
            {
                // Mono's RTF writer gives a Hebrew letter or point as \'5XX, which no reader
                // takes; each such one is written as the \uN escape of its code instead.
                File.WriteAllText(FullName, Regex.Replace(Rich.Rtf, @"\\'(5[0-9A-F]{2})",
                    m => "\\u" + Convert.ToInt32(m.Groups[1].Value, 16) + "?"));
            }
            else if (TypeOfFile == FileType.Word)
            {
                MyWordFile.Save();    
            }
            return Name;
        }

        internal string SaveNewFile(RichTextBox RichBox, Encoding FormEncoding)
        {
            Save = new SaveFileDialog();
            Save.Filter = "טקסט עשיר (*.rtf)|*.rtf|טקסט (*.txt)|*.txt|וורד (*.doc, *.docx) |*.doc*|הכל|*.*";
            DialogResult SaveResult = Save.ShowDialog();
            if (SaveResult == DialogResult.OK)
            {
                // Name is the part after the last backslash of the chosen path.
                Name = Save.FileName.Substring(Save.FileName.LastIndexOf('\\') + 1);
                FullName = Save.InitialDirectory + Save.FileName;
                // An extension that matches none of the branches leaves TypeOfFile as it was
                // before the save.
                if (Save.FileName.EndsWith(TxtEnd, StringComparison.OrdinalIgnoreCase))
                {
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.Close();
                    TypeOfFile = FileType.Text;
                }
                else if (Save.FileName.EndsWith(RTFEnd, StringComparison.OrdinalIgnoreCase))
                {
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.Close();
                    TypeOfFile = FileType.RichText;
                }
                else if (Save.FileName.EndsWith(Word3End, StringComparison.OrdinalIgnoreCase) || Save.FileName.EndsWith(Word7End, StringComparison.OrdinalIgnoreCase))
                {
                    // Word saves its document under the new name; a text or rich-text document
                    // is written as it is, and a new one as text.
                    if (TypeOfFile == FileType.Word)
                        MyWordFile.SaveAs(FullName);
                    else if (TypeOfFile == FileType.None)
                        TypeOfFile = FileType.Text;
                }
                SaveFile(RichBox, FormEncoding);
            }
            return Name;
        }

        /// <summary>
        /// This and the other WD methods only forward to MyWordFile, so they need a Word document
        /// open.
        /// </summary>
        public void WDDotCurrentWord(string pDottedWord)
        {
            MyWordFile.DotCurrentWord(pDottedWord);
        }

        public void WDSetSelectionStart(int Position)
        {
            MyWordFile.SetSelectionStart(Position);
        }

        public bool WDIsOnTop()
        {
            return MyWordFile.IsOnTop;
        }

        public void WDDeselectAll()
        {
            MyWordFile.DeselectAll();
        }

        public void Focus()
        {
            MyWordFile.Focus();
        }

        public void WDMultiplyWithHighlight()
        {
            MyWordFile.MultiplyWithHighlight();
        }

        public char WDCharInPosition
            (int pPosition)
        {
            return MyWordFile.CharInPos(pPosition);
        }

        public void WDSelect(int pStart, int pEnd)
        {
            MyWordFile.Select(pStart, pEnd);
        }

        public void WDCancel()
        {
            MyWordFile.Cancel();
        }

        internal string NextChars(int pLength)
        {
            return MyWordFile.NextChars(pLength);
        }
    }
}
