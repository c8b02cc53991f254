/*
 * Numbers the file kinds explicitly, with None as 0, so a default FileType is None.
 */
namespace Nikkud
{
    public enum FileType {
        None = 0,
        Word = 1,
        Text = 2,
        RichText = 3
    } 
}
