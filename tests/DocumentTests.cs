using System.IO;
using System.Text;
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
                SetField(file, "_FullName", Path.Combine(Folder, "a.txt"));
                file.TypeOfFile = FileType.Text;
                file.SaveFile(box, Encoding.UTF8);
                Assert.Equal("ושמר הילד", File.ReadAllText(Path.Combine(Folder, "a.txt")));

                SetField(file, "_FullName", Path.Combine(Folder, "a.rtf"));
                file.TypeOfFile = FileType.RichText;
                file.SaveFile(box, Encoding.UTF8);
            }
            Assert.StartsWith("{\\rtf", File.ReadAllText(Path.Combine(Folder, "a.rtf")));
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(Path.Combine(Folder, "a.rtf"));
                Assert.Equal("ושמר הילד", box.Text.TrimEnd('\n'));
            }
        }
    }
}
