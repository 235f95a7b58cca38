// TEMPORARY: empty declarations of client types still to be written (core classes, namespaces named
// only by using lines). Each is removed here when written for real; the file goes when empty.
namespace WelreRel.Client.GUI.Config { class _Pending { } }
namespace WelreRel.Common.Interfaces.Device { class _Pending { } }
namespace WelreRel.Common.Interfaces.DataAccess { class _Pending { } }
namespace WelreRel.Common.Interfaces.Channels { class _Pending { } }
namespace WelreRelWeb { class _Pending { } }
namespace WelreRel.Common.ServiceBehavior { class _Pending { } }
namespace WelreRel.Common.CommonFileIO { class _Pending { } }
namespace WelreRel.CPP.UILogic.PLCTools { class _Pending { } }
namespace WelreRel.Common.Types { class _Pending { } }
namespace WelreRel.Client.Localization { class _Pending { } }
namespace WelreRel.Client.GUI
{
    public class ErrHandler { }
    public class ServerException : System.Exception { }
    public class ServerExceptionEventArgs : System.EventArgs { }
    public class ServerIDEventArgs : System.EventArgs { }
    public class ServerLogEntryEventArgs : System.EventArgs { }
    public class ServerStatusEventArgs : System.EventArgs { }
    public class LocalEntityRule { }
    public class SuspendWakeUp { }
}
