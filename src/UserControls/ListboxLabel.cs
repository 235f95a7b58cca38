/*
 * A label with a fixed 20 px height whose text sits at the bottom left and is cut with an
 * ellipsis. Its font style is rebuilt from both flags whenever either flag changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// A heading between the entries of a list of controls, bold and underlined unless turned
    /// off.
    /// </summary>
    public class ListboxLabel : Label
    {
        private bool _fontBold = true;
        private bool _underline = true;

        public ListboxLabel(string text)
        {
            this.Text = text;
            this.AutoSize = false;
            this.AutoEllipsis = true;
            // An ampersand in the text is shown as itself, not as an access-key marker.
            this.UseMnemonic = false;
            this.Height = 20;
            this.TextAlign = ContentAlignment.BottomLeft;
            UpdateFont();
        }

        public bool FontBold
        {
            get { return _fontBold; }
            set
            {
                _fontBold = value;
                UpdateFont();
            }
        }

        public bool Underline
        {
            get { return _underline; }
            set
            {
                _underline = value;
                UpdateFont();
            }
        }

        private void UpdateFont()
        {
            FontStyle style = FontStyle.Regular;
            if (_fontBold) style |= FontStyle.Bold;
            if (_underline) style |= FontStyle.Underline;
            // A new Font is built from the current one with its style replaced, so clearing both
            // flags gives a regular font again.
            this.Font = new Font(this.Font, style);
        }
    }
}
