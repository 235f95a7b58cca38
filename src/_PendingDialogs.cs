// TEMPORARY: empty declarations of dialogs still to be written. Each is removed here when written
// for real; the file goes when empty.
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    public class frmSplash : Form { }
    public class frmSelectServer : Form { }
    public class frmSelectLanguage : Form { }
    public class frmGettingStarted : Form { }
    public class frmPowerConsumption : Form { }
    public class frmDuoEvents : Form { }
    public class frmScheduleMode : Form { }
    public class frmScheduleModeDelete : Form { }
    public class frmScheduleDelete : Form { }
    public class frmScheduleSelect : Form { }
    public class frmDeviceSelect : Form { }
    public class frmLicenseKey : Form { }
    public class frmOptionsSKLiveTOS : Form { }
}
