/*
 * Maps a name's ending between language-specific forms and standard forms, using string resources
 * looked up by numeric id. LanguageIndex picks one of eight localized id tables, and each table
 * lines up position by position with one canonical table. The method first rewrites the ref
 * argument to a canonical string when the name ends with a localized entry. It then returns the
 * localized entry whose canonical counterpart ends the name.
 */
using System;
using System.Windows.Forms;
using EmbeddedResources;

namespace PSTConverterWizard
{
    /// <summary>
    /// The Main Form class
    /// </summary>
    public partial class MainWindow : Form
    {
        private string ResolveFileSuffix(ref string fileName)
        {
            // Stays empty and is returned when LanguageIndex is outside 1 to 8 or when no canonical
            // ending matches.
            var result = string.Empty;
            int[] localized;
            if (LanguageIndex == 1)
            {
                localized = new[] { 20652, 20687, 20708, 20731, 20750, 20794, 20781, 21788, 21810 };
            }
            else if (LanguageIndex == 2)
            {
                localized = new[] { 20825, 20862, 20899, 20926, 21847, 20968, 20947, 21880, 21893 };
            }
            else if (LanguageIndex == 3)
            {
                localized = new[] { 21904, 21020, 21043, 21066, 21941, 21100, 21083, 21978, 21995 };
            }
            else if (LanguageIndex == 4)
            {
                localized = new[] { 21117, 21158, 21195, 21230, 22010, 21268, 21247, 22047, 22060 };
            }
            else if (LanguageIndex == 5)
            {
                localized = new[] { 21287, 21310, 21323, 21336, 22071, 21349, 21083, 22086, 22105 };
            }
            else if (LanguageIndex == 6)
            {
                localized = new[] { 21368, 21405, 21420, 21433, 22130, 21349, 21083, 22163, 22180 };
            }
            else if (LanguageIndex == 7)
            {
                localized = new[] { 21444, 21459, 21490, 21521, 22195, 21532, 21247, 22222, 22239 };
            }
            else if (LanguageIndex == 8)
            {
                localized = new[] { 21549, 21568, 21587, 21604, 22248, 21644, 21625, 22267, 22284 };
            }
            else
            {
                return result;
            }

            // Must keep the same length and order as every localized table, because position i
            // links the two.
            var canonical = new[] { 21669, 21696, 21707, 21720, 21733, 21754, 21771, 21799, 21827 };
            const int alternateIndex = 4;
            // Position 4 also accepts this second resource as its canonical ending.
            const int alternateId = 21838;

            for (var i = 0; i < canonical.Length; i++)
            {
                if (fileName.EndsWith(StringResources.ReadString(localized[i])))
                {
                    // Replaces the whole name with the canonical string, not just its ending, and
                    // stops at the first match.
                    fileName = StringResources.ReadString(canonical[i]);
                    break;
                }
            }

            for (var i = 0; i < canonical.Length; i++)
            {
                // Only the name is lowercased before comparing, and the resource strings are
                // compared as read.
                if (fileName.ToLower().EndsWith(StringResources.ReadString(canonical[i]))
                    || (i == alternateIndex && fileName.ToLower().EndsWith(StringResources.ReadString(alternateId))))
                {
                    // For example, if the name ends with canonical entry 2, the result is entry 2
                    // of the current localized table.
                    result = StringResources.ReadString(localized[i]);
                    break;
                }
            }

            return result;
        }
    }
}
