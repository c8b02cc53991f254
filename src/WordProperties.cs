/*
 * Borderless right-to-left dialog that shows one word's details. It appends values to the captions
 * set in the designer, reading them from the object that Shichpul returns. A Poal shows its root,
 * Guf, binyan and Zeman, and the form is widened for them. Any other kind shows only its type.
 */
using System;
using System.Windows.Forms;

namespace Nikkud
{
    public partial class WordProperties : Form
    {
        private Milla mWord;

        public WordProperties(object pWord)
        {
            InitializeComponent();
            mWord = ((Milla)pWord).Shichpul();
            if (mWord.Kind==Sug.Poal)
            {
                txtSug.Text += "פועל";
                Poal poal = (Poal)mWord;
                // Each '^' in the root is shown as ש followed by the point 'ׂ'.
                txtShoresh.Text += poal.Shoresh.Replace('^'.ToString(), "ש" + 'ׂ');
                if (poal.Zeman != Zeman.ShemHapoal && poal.Zeman != Zeman.ShemPeula)
                    txtGuf.Text += (גוף)poal.Guf;
                else
                {
                    // ShemHapoal and ShemPeula have no Guf, so its label is hidden and Zeman moves
                    // up into its row.
                    txtGuf.Visible = false;
                    txtZeman.Top = txtGuf.Top;
                }
                txtBinyan.Text += (בנין)poal.Binyan;
                txtZeman.Text += (זמן)poal.Zeman;
                Width = 480;
            }
            else
            {
                txtSug.Text += "שם";
                // The narrower width hides the right-hand column of Poal labels.
                Width = 340;
            }
            txtDotted.Text += mWord.Dotted;
            txtDottedOriginal.Text += mWord.OriginalDotted;
            txtLastUpdated.Text += mWord.LastUpdated.ToString();
        }

        private void Backbtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
