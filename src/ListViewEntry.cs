/*
 * Holds one log line (time, icon index, category, name and detail text) and turns it into a
 * five-cell ListViewItem: a blank first cell carrying the icon, then the time text, a localized
 * category label, the name and the detail text. Every constructor ends in the DateTime one. The
 * EntityLogEntry overloads use only the entry's Date. That constructor also captures
 * ClientSettings.Instance, which later supplies the language strings and the date format.
 */
using System;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
  #region ListView Entry
  /// <summary>
  /// Used client-side by log information in panel
  /// </summary>
  public class ListViewEntry
  {
    eListViewEntryType _type;
    DateTime _time = DateTime.MinValue;
    /// <summary>
    /// A value of -1 means no icon; Entry passes only values above -1 to the ListViewItem
    /// constructor.
    /// </summary>
    int _imageIndex = -1;
    string _name = "";
    string _info = "";
    /// <summary>
    /// When true, TimeString ignores the client date format and always shows seconds.
    /// </summary>
    bool _forceSecondResolution;
    
    ClientSettings _clientSettings;
    public ListViewEntry(EntityLogEntry ele, int imageIndex, eListViewEntryType type, string name, string info, bool forceSecondResolution)
      : this(ele.Date, imageIndex, type, name, info, forceSecondResolution) {}
    public ListViewEntry(EntityLogEntry ele, int imageIndex, eListViewEntryType type, string name, string info)
      : this(ele.Date, imageIndex, type, name, info, false) {}
    public ListViewEntry(DateTime time, int imageIndex, eListViewEntryType type, string name, string info)
      : this(time, imageIndex, type, name, info, false) {}
    public ListViewEntry(DateTime time, int imageIndex, eListViewEntryType type, string name, string info, bool forceSecondResolution)
    {
      _time = time;
      _imageIndex = imageIndex;
      _type = type;
      _name = name;
      _info = info;
      _forceSecondResolution = forceSecondResolution;
      _clientSettings = ClientSettings.Instance;
    }
    /// <summary>
    /// Fills the fields of the entry and returns it as a <see cref="ListViewItem"/>
    /// </summary>
    public ListViewItem Entry
    {
      get
      {
        ListViewItem item = null;
        if (_imageIndex > -1)
        {
          item = new ListViewItem("", _imageIndex);
        }
        else
        {
          item = new ListViewItem("");
        }
        // Cells are added in a fixed order (time, category, name, info), so they must stay in step
        // with the columns of the list view that shows them.
        item.SubItems.Add(TimeString);
        string type = "";
        switch (_type)
        {
          case eListViewEntryType.Device:
            type = _clientSettings.GetLanguageString("globalDevice");
            break;
          case eListViewEntryType.Scenario:
            type = _clientSettings.GetLanguageString("globalScenario");
            break;
          case eListViewEntryType.System:
            type = _clientSettings.GetLanguageString("globalSystem");
            break;
          case eListViewEntryType.ScheduleMode:
            type = _clientSettings.GetLanguageString("globalSystemMode");
            break;
          // Any enum value not listed above, including ones added later, is shown with the
          // "unknown" label.
          default:
            type = _clientSettings.GetLanguageString("globalUnknown");
            break;
        }
        item.SubItems.Add(type);
        item.SubItems.Add(_name);
        item.SubItems.Add(_info);
        return item;
      }
    }
    public DateTime Time
    {
      get { return _time; }
    }
    public string TimeString
    {
      get
      {
        // The forced form is the short date plus the long time, which includes seconds, both in
        // the current culture's patterns.
        if (!_forceSecondResolution)
          return _clientSettings.GetDateTimeString(_time);
        else
          return _time.ToShortDateString() + " " + _time.ToLongTimeString();
      }
    }
    public string Name
    {
      get { return _name; }
    }
    public int ImageIndex
    {
      get { return _imageIndex; }
    }
  }
  #endregion
}
