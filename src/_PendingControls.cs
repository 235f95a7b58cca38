// TEMPORARY: empty declarations of client controls and dialog bases still to be written. Each is
// removed here when written for real; the file goes when empty.
using System.Windows.Forms;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
    public class frmDialogBase : Form
    {
        protected ClientSettings _clientSettings;
        protected InfoControl infoControl1;
        protected Panel pnlMain;
        public string Title { get; set; }
        public bool HasOKButton { get; set; }
        public bool HasApplyButton { get; set; }
        public string OKButtonText { get; set; }
        protected virtual void OKButtonClicked() { }
        protected virtual void ApplyButtonClicked() { }
    }
    public class frmEntityDeleteBase : frmDialogBase
    {
        protected PictureBox picEntity;
        protected void AddItem(ItemObject item) { }
        protected int[] GetSelectedItemIds() { return null; }
    }
    public class frmEntitySelectBase : frmDialogBase
    {
        protected PictureBox picEntity;
        protected void AddItem(ItemObject item) { }
        public int SelectedItemID { get; set; }
    }
    public class CheckBoxTextBox : UserControl { }
    public class ComboBoxImgSchedule : ComboBox { }
    public class HighlightControl : UserControl { }
    public class ListboxLabel : Label { }
    public class TimerFrm : Form { }
}
namespace WelreRel.Client.GUI.UserControls
{
    public class ComboBoxImgModeAndState : ComboBox { }
    public class HelpIcon : UserControl { }
    public class LampControl : UserControl { }
    public class LineLabelControl : UserControl { }
    public class SunriseSunsetControl : UserControl { }
}
