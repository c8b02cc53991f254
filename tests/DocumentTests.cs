/*
 * Tests that FileAccess writes a RichTextBox's contents as plain text or RTF, and that WordFile
 * reads text past a field code. Each test puts the target path, the Word file and the save dialog
 * into FileAccess's private fields through the reflection helpers of InFolder. Answer must be
 * called before SaveNewFile: that call shows the dialog and does not return until the timer has
 * filled in the name and pressed the button.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Nikkud.Tests
{
    public class DocumentTests : InFolder
    {
        [Fact]
        public void SaveWritesTheOpenTextOrRichTextDocument()
        {
            FileAccess file = new FileAccess();
            using (RichTextBox box = new RichTextBox())
            {
                box.Text = "ושמר הילד";
                // Setting _FullName directly gives SaveFile a target without showing a dialog.
                SetField(file, "_FullName", Path.Combine(Folder, "a.txt"));
                file.TypeOfFile = FileType.Text;
                file.SaveFile(box, Encoding.UTF8);
                Assert.Equal("ושמר הילד", File.ReadAllText(Path.Combine(Folder, "a.txt")));

                SetField(file, "_FullName", Path.Combine(Folder, "a.rtf"));
                file.TypeOfFile = FileType.RichText;
                file.SaveFile(box, Encoding.UTF8);
            }
            // The box is disposed by this point, so the RTF is checked from the file alone: it
            // must start with the RTF header and load back into a new box with the same text.
            Assert.StartsWith("{\\rtf", File.ReadAllText(Path.Combine(Folder, "a.rtf")));
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(Path.Combine(Folder, "a.rtf"));
                // TrimEnd lets the check pass if the loaded RTF ends the text with line feeds.
                Assert.Equal("ושמר הילד", box.Text.TrimEnd('\n'));
            }
        }

        /// <summary>
        /// Answers the file dialog that pDialog gives once it shows, as a user types pFileName and
        /// presses its button.
        /// </summary>
        private static void Answer(Func<FileDialog> pDialog, string pFileName)
        {
            // A Windows Forms timer ticks on the UI message loop, which the modal dialog keeps
            // pumping, so the tick runs while the dialog is open.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Stopping first makes the timer answer only once.
                timer.Stop();
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The delegate is read at tick time, so it sees the dialog that FileAccess is
                // showing then, not whatever the field held when Answer was called.
                FileDialog dialog = pDialog();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = pFileName;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void SaveAsAWordNameWritesTheOpenDocumentThere()
        {
            FileAccess file = new FileAccess();
            using (RichTextBox box = new RichTextBox())
            {
                box.Text = "ושמר הילד";
                SetField(file, "_FullName", Path.Combine(Folder, "a.txt"));
                file.TypeOfFile = FileType.Text;
                // The type is still Text, so b.docx gets the box's plain text despite its
                // extension.
                Answer(() => (FileDialog)Field(file, "_Save"), Path.Combine(Folder, "b.docx"));
                file.SaveNewFile(box, Encoding.UTF8);
                Assert.Equal("ושמר הילד", File.ReadAllText(Path.Combine(Folder, "b.docx")));

                File.WriteAllText(Path.Combine(Folder, "c.docx"), "את הספר");
                SetField(file, "MyWordFile", new WordFile(Path.Combine(Folder, "c.docx")));
                file.TypeOfFile = FileType.Word;
                Answer(() => (FileDialog)Field(file, "_Save"), Path.Combine(Folder, "d.doc"));
                // With the Word type, the new file takes c.docx's own content, not the box's text,
                // as the assert after the block shows.
                file.SaveNewFile(box, Encoding.UTF8);
            }
            Assert.Equal("את הספר", File.ReadAllText(Path.Combine(Folder, "d.doc")));
        }

        [Fact]
        public void WordReaderSkipsAFieldCodeAndStopsAtTheEnd()
        {
            string path = Path.Combine(Folder, "e.docx");
            File.WriteAllText(path, "אמר לו \"שלום!\" HYPERLINK \"u\" !\"קישור ועוד מילים רבות בסוף");
            // The result must begin with the word after the field's closing mark, so neither the
            // field code nor the text before it is returned.
            Assert.StartsWith("קישור", new WordFile(path).NextChars(30));
            File.WriteAllText(path, "HYPERLINK ללא סוף ועוד מילים רבות בסוף הטקסט");
            WordFile word = new WordFile(path);
            // This field has no closing mark. The five-second wait turns an endless read into a
            // failed assert instead of a hung run.
            Assert.True(Task.Run(() => word.NextChars(10)).Wait(5000));
        }
    }
}
