namespace Nikkud
{
    /// <summary>
    /// options to initialize the dotting of the document before start
    /// </summary>
    public partial class RulesOptions : System.Windows.Forms.Form
    {
    }
}
