/*
 * Declares two enums whose members take implicit integer values from zero in declaration order.
 */
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    public enum eComboBoxImgImage
    {
        On,
        Off,
        Dim,
        Automatic,
        NotAffected,
        /// <summary>
        /// Timer is 5; inserting members above it shifts this value.
        /// </summary>
        Timer
    }

    public enum eTimeLineControlMode
    {
        Mode00to24,
        Mode03to03,
        Mode00to24to03
    }
}
