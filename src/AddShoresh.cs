/*
 * Collects either a root or a word, depending on which constructor ran, and checks the input only
 * when the form closes with OK. In root mode the check requires every ש to carry a right or left
 * shin dot and not be last. It then rewrites the text: a final letter at the end, the left shin
 * and the right shin each get a one-character form. In word mode the dotted box must be non-empty,
 * and an early dagesh is removed. The results are left in the public text boxes.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace Nikkud
{
    /// <summary>
    /// טופס לצורך הוספת שורש או מילה
    /// </summary>
    public partial class AddShoresh : Form
    {
        //מאחסן את השורש לאחר עריכת האות הסופית וסימני הש'
        private string EditedShoresh;
        /// <summary>
        /// Whether the text passed the check of the last add.
        /// </summary>
        private bool ValidShoresh;
        /// <summary>
        /// Set only by the constructors; chooses which check the add runs.
        /// </summary>
        private FormState State;

        /// <summary>
        /// Root mode: the dotted box is hidden and both caption labels are blanked.
        /// </summary>
        public AddShoresh()
        {
            InitializeComponent();
            State = FormState.Shoresh;
            GizraCb.SelectedIndex = 0;
            DottedTxt.Visible = false;
            label2.Text = string.Empty;
            label3.Text = string.Empty;
        }

        /// <summary>
        /// Word mode: the gizra list is hidden, and the caret goes after the first letter.
        /// </summary>
        public AddShoresh(string pNotDotted)
        {
            InitializeComponent();
            State = FormState.Milla;
            GizraCb.SelectedIndex = 0;
            Text = "הוספת מילה";
            GizraCb.Visible = false;
            label1.Visible = false;
            ShoreshTxt.Text = pNotDotted;
            ShoreshTxt.SelectionStart = 1;
            label2.Text = "לא מנוקדת:";
            label3.Text = "מנוקדת:";
        }

        /// <summary>
        /// When isAddWord is false this is an edit: the source box is disabled and the button reads
        /// "שנה".
        /// </summary>
        public AddShoresh(string pNotDotted, bool isAddWord)
        {
            InitializeComponent();
            State = FormState.Milla;
            GizraCb.SelectedIndex = 0;
            ShoreshTxt.Text = pNotDotted;
            if (isAddWord)
            {
                Text = "הוספת מילה";
                ShoreshTxt.SelectionStart = 1;
            }
            else
            {
                Text = "שינוי מילה";
                ShoreshTxt.Enabled = false;
                AddBtn.Text = "שנה";
            }
            GizraCb.Visible = false;
            label1.Visible = false;
            label2.Text = "ישנה:";
            label3.Text = "חדשה:";
        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            if (ShoreshTxt.Text != null)
            {
                if (State == FormState.Shoresh)
                {
                    ValidShoresh = true;
                    // The loop stops one short of the end so Text[i + 1] stays in range. A ש in
                    // the last place is caught by the next check. Example: "שמר" with no dot fails
                    // at i = 0 because מ follows ש.
                    for (int i = 0; i < ShoreshTxt.TextLength - 1; ++i)
                        if (ShoreshTxt.Text[i] == 'ש' &&
                            ShoreshTxt.Text[i + 1] != Dot.RightShin && ShoreshTxt.Text[i + 1] != Dot.LeftShin)
                        {
                            ValidShoresh = false;
                            break;
                        }
                    // Empty text also fails, and Last() is only reached when the length is above
                    // zero.
                    if (ValidShoresh && (ShoreshTxt.TextLength == 0 || ShoreshTxt.Text.Last() == 'ש'))
                        ValidShoresh = false;
                    if (ValidShoresh)
                    {
                        EditedShoresh = ShoreshTxt.Text;
                        // Only the last character is tested, so it is swapped for what
                        // Dot.GetMansefachKefufa returns for it.
                        if (Dot.IsMansefachSofit(ShoreshTxt.Text.Last()))
                            EditedShoresh = ShoreshTxt.Text.Substring(0, ShoreshTxt.TextLength - 1) +
                                Dot.GetMansefachKefufa(ShoreshTxt.Text.Last());
                        // After these two replacements a left shin is '^' and a right shin is a
                        // bare ש. Example: ש plus Dot.RightShin followed by מר becomes "שמר".
                        EditedShoresh = EditedShoresh.Replace("ש" + Dot.LeftShin, "^");
                        EditedShoresh = EditedShoresh.Replace("ש" + Dot.RightShin, "ש");
                        ShoreshTxt.Text = EditedShoresh;
                    }
                    else
                    {
                        MessageBox.Show("נא סמן ליד האות ש' אם היא ימנית או שמאלית.", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                        ShoreshTxt.Focus();
                    }
                }
                else
                    if (DottedTxt.TextLength > 0)
                    {
                        // IndexOf finds only the first dagesh and gives -1 when there is none,
                        // which leaves the text unchanged. It is removed at index 1, or at index 2
                        // unless index 1 holds ו.
                        int i = DottedTxt.Text.IndexOf(Dot.Dagesh);
                        if (i == 1 || (i == 2 && DottedTxt.Text[1] != 'ו'))
                            DottedTxt.Text = DottedTxt.Text.Remove(i, 1);
                        ValidShoresh = true;
                    }
                    else
                        ValidShoresh = false;
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            ValidShoresh = true;
        }

        /// <summary>
        /// The add is checked here: Mono closes the dialog as soon as the button sets DialogResult,
        /// before the button's Click event, and .NET after it; an add that fails keeps it open.
        /// </summary>
        private void AddShoresh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK closes run the add check; failing it cancels the close so the user can
            // correct the text.
            if (DialogResult == DialogResult.OK)
            {
                AddBtn_Click(sender, e);
                e.Cancel = !ValidShoresh;
            }
        }

        private void ShoreshTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In the root box only the 0 and 9 keys go through Dot.NumberToDot; other keys are
            // typed as they are.
            if (e.KeyChar == '0' || e.KeyChar == '9')
                e.KeyChar = Dot.NumberToDot(e.KeyChar);
        }

        //ממירה את המקש הנלחץ לסימן ניקוד
        private void DottedTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Unlike the root box, every key here goes through Dot.NumberToDot.
            e.KeyChar = Dot.NumberToDot(e.KeyChar);
        }

        /// <summary>
        /// מגדירה לחיצת שליטה+א' בתיבת המנקד לבחור את כל
        /// התוכן בתיבה
        /// </summary>
        private void DottedTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                DottedTxt.SelectAll();
        }

        /// <summary>
        /// מגדירה את תוכן תיבת המנקד כעתק של המקור כאשר היא
        /// מתמקדת
        /// </summary>
        private void DottedTxt_Enter(object sender, EventArgs e)
        {
            // The copy happens only while the dotted box is empty, so text already typed there is
            // kept when focus returns. The caret then sits after the first letter.
            if (DottedTxt.TextLength == 0 && ShoreshTxt.TextLength > 0)
            {
                DottedTxt.Text = ShoreshTxt.Text;
                DottedTxt.SelectionStart = 1;
            }
        }
    }
}
