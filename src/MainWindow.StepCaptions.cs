/*
 * Fills seven step captions for the wizard from the embedded string resources, with the form's
 * LanguageIndex deciding which set of resource keys is used. The caller owns the seven strings and
 * passes them by reference. This method only overwrites them, so any caption a branch skips keeps
 * whatever the caller put there. Each caption is exactly one ReadString lookup, with no text built
 * or combined here.
 */
using System.Windows.Forms;
using EmbeddedResources;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Because the parameters are ref, C# requires the caller to assign all seven before
        /// calling. A LanguageIndex outside 1 to 8, such as 0 or 9, matches no branch and leaves
        /// every caption exactly as passed in.
        /// </summary>
        private void LoadStepCaptions(ref string cStatus0Msg, ref string cStatus1Msg, ref string cStatus2Msg, ref string cStatus3Msg, ref string cStatus4Msg, ref string cStatus5Msg, ref string cStatus6Msg)
        {
            // Only this branch sets cStatus4Msg. Screens 2 through 8 never touch it, so for those
            // screens it keeps the caller's value.
            if (this.LanguageIndex == 1)
            {
                cStatus0Msg = StringResources.ReadString(20652);
                cStatus1Msg = StringResources.ReadString(20687);
                cStatus2Msg = StringResources.ReadString(20708);
                cStatus3Msg = StringResources.ReadString(20731);
                cStatus4Msg = StringResources.ReadString(20750);
                cStatus5Msg = StringResources.ReadString(20781);
                cStatus6Msg = StringResources.ReadString(20794);
            }
            else if (this.LanguageIndex == 2)
            {
                cStatus0Msg = StringResources.ReadString(20825);
                cStatus1Msg = StringResources.ReadString(20862);
                cStatus2Msg = StringResources.ReadString(20899);
                cStatus3Msg = StringResources.ReadString(20926);
                cStatus5Msg = StringResources.ReadString(20947);
                cStatus6Msg = StringResources.ReadString(20968);
            }
            else if (this.LanguageIndex == 3)
            {
                cStatus0Msg = StringResources.ReadString(20985);
                cStatus1Msg = StringResources.ReadString(21020);
                cStatus2Msg = StringResources.ReadString(21043);
                cStatus3Msg = StringResources.ReadString(21066);
                // Key 21083 also supplies cStatus5Msg on screens 5 and 6, so editing that one
                // resource changes the fifth caption on all three screens.
                cStatus5Msg = StringResources.ReadString(21083);
                cStatus6Msg = StringResources.ReadString(21100);
            }
            else if (this.LanguageIndex == 4)
            {
                cStatus0Msg = StringResources.ReadString(21117);
                cStatus1Msg = StringResources.ReadString(21158);
                cStatus2Msg = StringResources.ReadString(21195);
                cStatus3Msg = StringResources.ReadString(21230);
                // Key 21247 is shared with screen 7's cStatus5Msg, so both screens show the same
                // fifth caption.
                cStatus5Msg = StringResources.ReadString(21247);
                cStatus6Msg = StringResources.ReadString(21268);
            }
            else if (this.LanguageIndex == 5)
            {
                cStatus0Msg = StringResources.ReadString(21287);
                cStatus1Msg = StringResources.ReadString(21310);
                cStatus2Msg = StringResources.ReadString(21323);
                cStatus3Msg = StringResources.ReadString(21336);
                cStatus5Msg = StringResources.ReadString(21083);
                // Key 21349 is reused for cStatus6Msg on screen 6. That screen also repeats 21083
                // for cStatus5Msg, so screens 5 and 6 differ only in their first four captions.
                cStatus6Msg = StringResources.ReadString(21349);
            }
            else if (this.LanguageIndex == 6)
            {
                cStatus0Msg = StringResources.ReadString(21368);
                cStatus1Msg = StringResources.ReadString(21405);
                cStatus2Msg = StringResources.ReadString(21420);
                cStatus3Msg = StringResources.ReadString(21433);
                cStatus5Msg = StringResources.ReadString(21083);
                cStatus6Msg = StringResources.ReadString(21349);
            }
            else if (this.LanguageIndex == 7)
            {
                cStatus0Msg = StringResources.ReadString(21444);
                cStatus1Msg = StringResources.ReadString(21459);
                cStatus2Msg = StringResources.ReadString(21490);
                cStatus3Msg = StringResources.ReadString(21521);
                cStatus5Msg = StringResources.ReadString(21247);
                cStatus6Msg = StringResources.ReadString(21532);
            }
            else if (this.LanguageIndex == 8)
            {
                // Screen 8 shares no keys with any other screen, so its captions can be edited on
                // their own without affecting other screens.
                cStatus0Msg = StringResources.ReadString(21549);
                cStatus1Msg = StringResources.ReadString(21568);
                cStatus2Msg = StringResources.ReadString(21587);
                cStatus3Msg = StringResources.ReadString(21604);
                cStatus5Msg = StringResources.ReadString(21625);
                cStatus6Msg = StringResources.ReadString(21644);
            }
        }
    }
}
