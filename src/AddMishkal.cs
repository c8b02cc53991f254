using System;
using System.Windows.Forms;
using System.Linq;

namespace Nikkud
{
    public partial class AddMishkal : Form
    {
        /// <summary>
        /// The caller's record, filled in place when the form closes with valid data; the caller
        /// reads the result from its own reference.
        /// </summary>
        private MishkalRecord TheNewMishkal;

        /// <summary>
        /// מאתחל טופס להוספת משקל
        /// </summary>
        /// <param name="pMishkal">המשקל אליו משלבים את הערכים</param>
        /// <param name="pId">מספר המשקל הבא</param>
        public AddMishkal(MishkalRecord pMishkal, int pId)
        {
            InitializeComponent();
            TheNewMishkal = pMishkal;
            IdTxt.Text = pId.ToString();
            // Index 0 preselects the first item of each list, and the lists take no typed text, so
            // the combo texts are never empty.
            GufCB.SelectedIndex = 0;
            TimeCB.SelectedIndex = 0;
            BinyanCB.SelectedIndex = 0;
            GizraCB.SelectedIndex = 0;
            ObjectCB.SelectedIndex = 0;
        }

        /// <summary>
        /// מוודאת שהמשתמש מילא את כל השדות הדרושים
        /// </summary>
        /// <returns>האם המשתמש מילא כל שדה דרוש</returns>
        private bool IsDataValid()
        {
            return (NotDottedTxt.Text != "" &&
            DottedTxt.Text != "" &&
            GufCB.Text != "" &&
            TimeCB.Text != "" &&
            BinyanCB.Text != "" &&
            GizraCB.Text != "" &&
            ObjectCB.Text != "");
        }

        /// <summary>
        /// מודיעה למשתמש באילו אותיות להשתמש במקום אותיות השורש
        /// </summary>
        private void AddMishkalForm_Load(object sender, EventArgs e)
        {
            MessageBox.Show("השתמש באות " + 'ק' + "' במקום פ' הפועל, " + 'ט' +
                "' במקום עה\"פ, " + 'ז' + "' במקום לה\"פ ו" + 'ר' + "' במרובעים."
                , "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// מגדירה את התנאים בהם תווים יתקבלו בכל אחד תיבות הטקסט
        /// </summary>
        private void NotDotted_DottedTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Number keys are mapped to vowel marks by Dot.NumberToDot before any filtering, so
            // they bypass the letter rules below.
            if (";1234567890-=\\".Contains(e.KeyChar))
                e.KeyChar = Dot.NumberToDot(e.KeyChar);
            else
            {
                TextBox txt = (TextBox)sender;
                // A key is rejected if it is punctuation or a separator, or a letter or digit
                // other than a root letter, a leading 'ל', a letter passing Dot.IsVeheemanty, 'ך'
                // or 'כ'. A 'ק' is also rejected when the text already holds 'ט' and a 'ט' or 'ז'
                // lies after the caret.
                if (!(!char.IsPunctuation(e.KeyChar) && !char.IsSeparator(e.KeyChar) &&
                    (!char.IsLetterOrDigit(e.KeyChar) || DBAccess.IsShoreshChar(e.KeyChar) ||
                    (e.KeyChar == 'ל' && txt.SelectionStart == 0) || Dot.IsVeheemanty(e.KeyChar) ||
                    e.KeyChar == 'ך' || e.KeyChar == 'כ') &&
                    (e.KeyChar != 'ק' ||
                    !txt.Text.Contains('ט') ||
                    txt.Text.LastIndexOfAny(new char[] { 'ז', 'ט' }) <= txt.SelectionStart)))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// מגדירה מתי כל נתון בטופס ייקלט במשקל הנוכחי
        /// וכן מה לעשות כשיש בעיה בנתונים
        /// </summary>
        private void AddMishkalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the OK button's close validates and stores; the title-bar close skips both.
            // Mono gives that button's close as UserClosing too, so DialogResult tells them apart.
            if (DialogResult == DialogResult.OK)
            {
                if (!IsDataValid())
                {
                    e.Cancel = true;
                    MessageBox.Show("חובה למלא את כל השדות."
                        , "שגיאה בנתונים", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                }
                else
                {
                    TheNewMishkal.Id = Convert.ToInt32(IdTxt.Text);
                    TheNewMishkal.NotDotted = NotDottedTxt.Text;
                    TheNewMishkal.Dotted = DottedTxt.Text;
                    // Each enum cast relies on the combo's item order matching the enum's order;
                    // reordering designer items changes the stored values.
                    TheNewMishkal.Zeman = (Zeman)TimeCB.SelectedIndex;
                    TheNewMishkal.Binyan = (Binyan)BinyanCB.SelectedIndex;
                    TheNewMishkal.Guf = (Guf)GufCB.SelectedIndex;
                    TheNewMishkal.Gizra = (Gizra)GizraCB.SelectedIndex;
                    // The object suffix uses the Guf enum because ObjectCB lists the same sixteen
                    // items as GufCB.
                    TheNewMishkal.Mussa = (Guf)ObjectCB.SelectedIndex;
                    TheNewMishkal.LastUpdated = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// מגדירה ליחסות לקיצור שליטה+א' בתיבת המשקל המנוקד
        /// </summary>
        private void DottedTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                DottedTxt.SelectAll();
        }
        /// <summary>
        /// מגדירה את תוכן תיבת המשקל המנוקד להיות
        /// אותו הדבר כמו בתיבת הטקסט הרגילה
        /// לאחר שהמשתמש סיים לכתוב בתיבת הטקסט הרגילה
        /// </summary>
        private void DottedTxt_Enter(object sender, EventArgs e)
        {
            if (DottedTxt.Text == "")
            {
                DottedTxt.Text = NotDottedTxt.Text;
                // Caret after the first character, so marks typed next attach to the first letter.
                DottedTxt.Select(1, 0);
            }
        }
    }
}
