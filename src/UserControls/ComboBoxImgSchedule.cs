using System.Collections.Generic;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Drop-down list of the action of a schedule entry: On, the dim levels when the device dims,
    /// and Off.
    /// </summary>
    public class ComboBoxImgSchedule : ComboBoxImgBase
    {
        public ComboBoxImgSchedule()
        {
            RebuildItems();
        }

        protected override List<ImgItem> CreateItems()
        {
            List<ImgItem> items = new List<ImgItem>();
            AddStateItems(items, eDeviceMode.Unknown);
            return items;
        }

        protected override ImgItem FindItemForValues(List<ImgItem> items)
        {
            return FindStateItem(items);
        }
    }
}
