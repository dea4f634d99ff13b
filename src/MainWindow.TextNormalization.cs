/*
 * Rewrites a piece of converted text in place by running one of two fixed tables of
 * search-and-replace steps. The caller passes the text by reference, and every step stores its
 * result back into that variable. Marker strings in the text choose the table. If either of the
 * two outer markers is present, the first table can run. Otherwise, the second table runs only if
 * its own marker is present. Every pattern and replacement is read from StringResources by number,
 * and each step works on the output of the step before it, so the steps form one ordered chain.
 * Any exception ends the chain early and is swallowed.
 */
using System;

using System.Windows.Forms;

using Aspose.Email.Clients.Exchange;
using Aspose.Email.Mapi;

using EmbeddedResources;

#pragma warning disable CS0168
#pragma warning disable CS0219

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The method returns nothing: the result is whatever `email` holds when the method ends,
        /// and the caller sees it because the parameter is `ref`. The two tables exclude each
        /// other. One call runs at most one of them, and it never runs both in sequence.
        /// </summary>
        private void NormalizeConvertedText(ref string email)
        {
            // The empty catch swallows every exception, including a NullReferenceException when
            // `email` is null, so callers never see a failure. Each step is assigned back to
            // `email` as soon as it finishes. If step 40 throws, the caller keeps the text with
            // steps 26 to 39 applied and none of the later ones, and nothing signals that the
            // chain stopped partway.
            try
            {
                // This check compares ordinally and ignores case, so either marker matches in any
                // letter case. Taking this branch also rules out the second table, because that
                // table sits behind `else if`. A text that contains an outer marker but lacks the
                // inner one below is returned unchanged, even if it also contains the second
                // table's marker.
                if (email.IndexOf(StringResources.ReadString(29868), 0, StringComparison.OrdinalIgnoreCase) >= 0 || email.IndexOf(StringResources.ReadString(29889), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // This inner check uses the `IndexOf(string, int)` overload. That overload
                    // compares by case and by the current culture, not ordinally like the outer
                    // test. The first table runs only when both this marker and one of the outer
                    // markers are found. Starting the search at 0 covers the whole text.
                    if (email.IndexOf(StringResources.ReadString(29900), 0) >= 0)
                    {
                        // Replacing with "" deletes every occurrence of the pattern. The steps run
                        // strictly in order, so a step only sees text produced by the steps above
                        // it. If a pattern here is X → Y and a later pattern is Y → Z, an X in the
                        // input ends up as Z. Moving a step changes the output.
                        email = email.Replace(StringResources.ReadString(29903), "");
                        // String.Replace compares ordinally and replaces every non-overlapping
                        // occurrence, scanning left to right. For example, replacing "aa" with "b"
                        // in "aaa" gives "ba", not "bb". The replacement text is never rescanned
                        // by the same call, so a step whose output contains its own pattern does
                        // not loop.
                        email = email.Replace(StringResources.ReadString(29916), StringResources.ReadString(29929));
                        email = email.Replace(StringResources.ReadString(29932), StringResources.ReadString(29945));
                        email = email.Replace(StringResources.ReadString(29948), StringResources.ReadString(29961));
                        email = email.Replace(StringResources.ReadString(29964), StringResources.ReadString(29977));
                        email = email.Replace(StringResources.ReadString(29980), StringResources.ReadString(29993));
                        email = email.Replace(StringResources.ReadString(29996), StringResources.ReadString(30009));
                        // Each step scans the whole current text again and builds a new string
                        // whenever anything changed. The cost of a call therefore grows with the
                        // text length times the number of steps in the table.
                        email = email.Replace(StringResources.ReadString(30012), StringResources.ReadString(30025));
                        email = email.Replace(StringResources.ReadString(30028), StringResources.ReadString(30041));
                        email = email.Replace(StringResources.ReadString(30044), StringResources.ReadString(30057));
                        email = email.Replace(StringResources.ReadString(30060), StringResources.ReadString(30073));
                        email = email.Replace(StringResources.ReadString(30076), StringResources.ReadString(30089));
                        email = email.Replace(StringResources.ReadString(30092), StringResources.ReadString(30105));
                        // This is the second step in this table that only deletes. Anything a
                        // later step would have matched across this deleted text is now matched on
                        // the joined text instead.
                        email = email.Replace(StringResources.ReadString(30108), "");
                        email = email.Replace(StringResources.ReadString(30121), StringResources.ReadString(30134));
                        email = email.Replace(StringResources.ReadString(30137), StringResources.ReadString(30150));
                        email = email.Replace(StringResources.ReadString(30153), StringResources.ReadString(30166));
                        email = email.Replace(StringResources.ReadString(30169), StringResources.ReadString(30182));
                        email = email.Replace(StringResources.ReadString(30185), StringResources.ReadString(30198));
                        // The replacement value read at 30214, like most replacement values in
                        // this table, is not used as a pattern anywhere else in this method.
                        email = email.Replace(StringResources.ReadString(30201), StringResources.ReadString(30214));
                        email = email.Replace(StringResources.ReadString(30217), StringResources.ReadString(30230));
                        email = email.Replace(StringResources.ReadString(30233), StringResources.ReadString(30246));
                        email = email.Replace(StringResources.ReadString(30249), StringResources.ReadString(30262));
                        email = email.Replace(StringResources.ReadString(30265), StringResources.ReadString(30278));
                        email = email.Replace(StringResources.ReadString(30281), StringResources.ReadString(30294));
                        email = email.Replace(StringResources.ReadString(30297), StringResources.ReadString(30310));
                        // The replacement value read at 30326 is also the target of one of the
                        // second table's steps. For that pattern, both tables produce the same
                        // output text.
                        email = email.Replace(StringResources.ReadString(30313), StringResources.ReadString(30326));
                        email = email.Replace(StringResources.ReadString(30329), StringResources.ReadString(30342));
                        email = email.Replace(StringResources.ReadString(30345), StringResources.ReadString(30358));
                        email = email.Replace(StringResources.ReadString(30361), StringResources.ReadString(30374));
                        email = email.Replace(StringResources.ReadString(30377), StringResources.ReadString(30390));
                        email = email.Replace(StringResources.ReadString(30393), StringResources.ReadString(30406));
                        email = email.Replace(StringResources.ReadString(30409), StringResources.ReadString(30422));
                        // The value read at 30438 is reused as a replacement by the second table.
                        // A matching pattern there yields the same text this step yields here.
                        email = email.Replace(StringResources.ReadString(30425), StringResources.ReadString(30438));
                        email = email.Replace(StringResources.ReadString(30441), StringResources.ReadString(30454));
                        email = email.Replace(StringResources.ReadString(30457), StringResources.ReadString(30470));
                        email = email.Replace(StringResources.ReadString(30473), StringResources.ReadString(30486));
                        email = email.Replace(StringResources.ReadString(30489), StringResources.ReadString(30502));
                        email = email.Replace(StringResources.ReadString(30505), StringResources.ReadString(30518));
                        email = email.Replace(StringResources.ReadString(30521), StringResources.ReadString(30534));
                        email = email.Replace(StringResources.ReadString(30537), StringResources.ReadString(30550));
                        // The value read at 30566 is reused out of order by the second table, in
                        // one of its early steps, next to the entries that mirror this stretch.
                        email = email.Replace(StringResources.ReadString(30553), StringResources.ReadString(30566));
                        email = email.Replace(StringResources.ReadString(30569), StringResources.ReadString(30582));
                        email = email.Replace(StringResources.ReadString(30585), StringResources.ReadString(30598));
                        email = email.Replace(StringResources.ReadString(30601), StringResources.ReadString(30614));
                        email = email.Replace(StringResources.ReadString(30617), StringResources.ReadString(30630));
                        email = email.Replace(StringResources.ReadString(30633), StringResources.ReadString(30646));
                        email = email.Replace(StringResources.ReadString(30649), StringResources.ReadString(30662));
                        email = email.Replace(StringResources.ReadString(30665), StringResources.ReadString(30678));
                        // From here down to the step that writes 31427, most replacement values
                        // are reused one by one, in the same order, by the first part of the
                        // second table. That part maps its own patterns onto the same targets.
                        email = email.Replace(StringResources.ReadString(30681), StringResources.ReadString(30694));
                        email = email.Replace(StringResources.ReadString(30697), StringResources.ReadString(30710));
                        email = email.Replace(StringResources.ReadString(30713), StringResources.ReadString(30726));
                        email = email.Replace(StringResources.ReadString(30729), StringResources.ReadString(30742));
                        email = email.Replace(StringResources.ReadString(30745), StringResources.ReadString(30758));
                        email = email.Replace(StringResources.ReadString(30761), StringResources.ReadString(30774));
                        // This step deletes its pattern. The matching slot in the second table
                        // (the pattern read at 31606) also deletes, which keeps the two sequences
                        // aligned.
                        email = email.Replace(StringResources.ReadString(30777), "");
                        email = email.Replace(StringResources.ReadString(30790), StringResources.ReadString(30803));
                        email = email.Replace(StringResources.ReadString(30806), StringResources.ReadString(30819));
                        email = email.Replace(StringResources.ReadString(30822), StringResources.ReadString(30835));
                        email = email.Replace(StringResources.ReadString(30838), StringResources.ReadString(30851));
                        email = email.Replace(StringResources.ReadString(30854), StringResources.ReadString(30867));
                        email = email.Replace(StringResources.ReadString(30870), StringResources.ReadString(30883));
                        email = email.Replace(StringResources.ReadString(30886), StringResources.ReadString(30899));
                        email = email.Replace(StringResources.ReadString(30902), StringResources.ReadString(30915));
                        // The value read at 30931 is the first target that the second table reuses
                        // after its first deletion step.
                        email = email.Replace(StringResources.ReadString(30918), StringResources.ReadString(30931));
                        email = email.Replace(StringResources.ReadString(30934), StringResources.ReadString(30947));
                        email = email.Replace(StringResources.ReadString(30950), StringResources.ReadString(30963));
                        email = email.Replace(StringResources.ReadString(30966), StringResources.ReadString(30979));
                        email = email.Replace(StringResources.ReadString(30982), StringResources.ReadString(30995));
                        email = email.Replace(StringResources.ReadString(30998), StringResources.ReadString(31011));
                        email = email.Replace(StringResources.ReadString(31014), StringResources.ReadString(31027));
                        email = email.Replace(StringResources.ReadString(31030), StringResources.ReadString(31043));
                        email = email.Replace(StringResources.ReadString(31046), StringResources.ReadString(31059));
                        email = email.Replace(StringResources.ReadString(31062), StringResources.ReadString(31075));
                        // Ordering still matters in this long run. A pattern further down may
                        // match text that one of these replacements has just produced.
                        email = email.Replace(StringResources.ReadString(31078), StringResources.ReadString(31091));
                        email = email.Replace(StringResources.ReadString(31094), StringResources.ReadString(31107));
                        email = email.Replace(StringResources.ReadString(31110), StringResources.ReadString(31123));
                        email = email.Replace(StringResources.ReadString(31126), StringResources.ReadString(31139));
                        email = email.Replace(StringResources.ReadString(31142), StringResources.ReadString(31155));
                        email = email.Replace(StringResources.ReadString(31158), StringResources.ReadString(31171));
                        email = email.Replace(StringResources.ReadString(31174), StringResources.ReadString(31187));
                        email = email.Replace(StringResources.ReadString(31190), StringResources.ReadString(31203));
                        email = email.Replace(StringResources.ReadString(31206), StringResources.ReadString(31219));
                        email = email.Replace(StringResources.ReadString(31222), StringResources.ReadString(31235));
                        // The target read at 31251 is reused by the second table a few steps
                        // before that table's deletion of its pattern read at 31881.
                        email = email.Replace(StringResources.ReadString(31238), StringResources.ReadString(31251));
                        email = email.Replace(StringResources.ReadString(31254), StringResources.ReadString(31267));
                        email = email.Replace(StringResources.ReadString(31270), StringResources.ReadString(31283));
                        email = email.Replace(StringResources.ReadString(31286), StringResources.ReadString(31299));
                        email = email.Replace(StringResources.ReadString(31302), StringResources.ReadString(31315));
                        email = email.Replace(StringResources.ReadString(31318), StringResources.ReadString(31331));
                        email = email.Replace(StringResources.ReadString(31334), StringResources.ReadString(31347));
                        email = email.Replace(StringResources.ReadString(31350), StringResources.ReadString(31363));
                        email = email.Replace(StringResources.ReadString(31366), StringResources.ReadString(31379));
                        email = email.Replace(StringResources.ReadString(31382), StringResources.ReadString(31395));
                        email = email.Replace(StringResources.ReadString(31398), StringResources.ReadString(31411));
                        email = email.Replace(StringResources.ReadString(31414), StringResources.ReadString(31427));
                        // This replacement value (31449) is read only here. The second table's
                        // matching entry instead writes the value read at 31427.
                        email = email.Replace(StringResources.ReadString(31430), StringResources.ReadString(31449));
                        // These two steps delete their patterns outright. The pattern read at
                        // 31471 is also the value that the second table writes in its first step
                        // and again at 164. So text the second table produces with that value
                        // would lose it if the first table later ran on it.
                        email = email.Replace(StringResources.ReadString(31452), "");
                        email = email.Replace(StringResources.ReadString(31471), "");
                        // The pattern read at 20646 is also the value that the second table's step
                        // at 206 writes in. Here it is turned into the value read at 1640.
                        email = email.Replace(StringResources.ReadString(20646), StringResources.ReadString(1640));
                        // Removing the inner marker comes last, after every other step has run,
                        // and deletes all of its occurrences. After a complete pass, the text no
                        // longer satisfies the inner check at 24, so calling the method again on
                        // the result cannot take this table a second time. If an exception stopped
                        // the chain earlier, the marker stays in the text.
                        email = email.Replace(StringResources.ReadString(29900), "");
                    }
                }
                else if (email.IndexOf(StringResources.ReadString(22528), 0) >= 0)
                {
                    // Second table. It runs when the other marker is found anywhere in the text,
                    // at its very start too. The matching here is case-sensitive and
                    // culture-sensitive, like the inner check of the first table.
                    email = email.Replace(StringResources.ReadString(31474), StringResources.ReadString(31471));
                    // This step and the ones after it map new patterns onto targets taken from the
                    // first table, mostly in that table's order. As a result, both tables converge
                    // on the same output text for these entries.
                    email = email.Replace(StringResources.ReadString(31485), StringResources.ReadString(30694));
                    email = email.Replace(StringResources.ReadString(31496), StringResources.ReadString(30710));
                    email = email.Replace(StringResources.ReadString(31507), StringResources.ReadString(30726));
                    email = email.Replace(StringResources.ReadString(31518), StringResources.ReadString(30742));
                    email = email.Replace(StringResources.ReadString(31529), StringResources.ReadString(30758));
                    email = email.Replace(StringResources.ReadString(31540), StringResources.ReadString(30774));
                    email = email.Replace(StringResources.ReadString(31551), StringResources.ReadString(30803));
                    email = email.Replace(StringResources.ReadString(31562), StringResources.ReadString(30819));
                    email = email.Replace(StringResources.ReadString(31573), StringResources.ReadString(30835));
                    email = email.Replace(StringResources.ReadString(31584), StringResources.ReadString(30851));
                    email = email.Replace(StringResources.ReadString(31595), StringResources.ReadString(30867));
                    // This deletion sits in the slot where the first table also deletes (the
                    // pattern read at 30777), so the mirrored sequence stays one-for-one.
                    email = email.Replace(StringResources.ReadString(31606), "");
                    email = email.Replace(StringResources.ReadString(31617), StringResources.ReadString(30931));
                    email = email.Replace(StringResources.ReadString(31628), StringResources.ReadString(30947));
                    email = email.Replace(StringResources.ReadString(31639), StringResources.ReadString(30963));
                    email = email.Replace(StringResources.ReadString(31650), StringResources.ReadString(30979));
                    email = email.Replace(StringResources.ReadString(31661), StringResources.ReadString(30995));
                    email = email.Replace(StringResources.ReadString(31672), StringResources.ReadString(31011));
                    email = email.Replace(StringResources.ReadString(31683), "");
                    email = email.Replace(StringResources.ReadString(31694), StringResources.ReadString(31043));
                    email = email.Replace(StringResources.ReadString(31705), StringResources.ReadString(31059));
                    // This step reuses the target read at 30566, which belongs to an earlier
                    // stretch of the first table, so this one entry breaks the mirrored order.
                    email = email.Replace(StringResources.ReadString(31716), StringResources.ReadString(30566));
                    email = email.Replace(StringResources.ReadString(31727), StringResources.ReadString(31075));
                    email = email.Replace(StringResources.ReadString(31738), StringResources.ReadString(31091));
                    email = email.Replace(StringResources.ReadString(31749), StringResources.ReadString(31107));
                    email = email.Replace(StringResources.ReadString(31760), StringResources.ReadString(31123));
                    email = email.Replace(StringResources.ReadString(31771), StringResources.ReadString(31139));
                    email = email.Replace(StringResources.ReadString(31782), StringResources.ReadString(31155));
                    email = email.Replace(StringResources.ReadString(31793), StringResources.ReadString(31171));
                    // This is the second pattern that this table maps onto the value read at
                    // 31471, the same target as its first step.
                    email = email.Replace(StringResources.ReadString(31804), StringResources.ReadString(31471));
                    email = email.Replace(StringResources.ReadString(31815), StringResources.ReadString(31203));
                    email = email.Replace(StringResources.ReadString(31826), StringResources.ReadString(31219));
                    email = email.Replace(StringResources.ReadString(31837), StringResources.ReadString(31235));
                    email = email.Replace(StringResources.ReadString(31848), StringResources.ReadString(31251));
                    email = email.Replace(StringResources.ReadString(31859), StringResources.ReadString(31267));
                    email = email.Replace(StringResources.ReadString(31870), StringResources.ReadString(31283));
                    // This deletion lines up with the first table's step that writes the target
                    // read at 31299, which this table does not reuse.
                    email = email.Replace(StringResources.ReadString(31881), "");
                    email = email.Replace(StringResources.ReadString(31892), StringResources.ReadString(31315));
                    email = email.Replace(StringResources.ReadString(31903), StringResources.ReadString(31331));
                    email = email.Replace(StringResources.ReadString(31914), StringResources.ReadString(31347));
                    email = email.Replace(StringResources.ReadString(31925), StringResources.ReadString(31363));
                    email = email.Replace(StringResources.ReadString(31936), StringResources.ReadString(31379));
                    // Here the pattern read at 31947 takes the target read at 31427. In the first
                    // table that target comes from the step just before its last replacement pair.
                    email = email.Replace(StringResources.ReadString(31947), StringResources.ReadString(31427));
                    // A run of pure deletions begins here. Because each deletion joins the text on
                    // either side, a later pattern can match across the point where something was
                    // removed.
                    email = email.Replace(StringResources.ReadString(31958), "");
                    email = email.Replace(StringResources.ReadString(31969), "");
                    email = email.Replace(StringResources.ReadString(31980), "");
                    email = email.Replace(StringResources.ReadString(31991), "");
                    email = email.Replace(StringResources.ReadString(32002), "");
                    email = email.Replace(StringResources.ReadString(32013), "");
                    email = email.Replace(StringResources.ReadString(32024), "");
                    // This step reuses the target read at 30073, taken from the early part of the
                    // first table, in the middle of the deletion run.
                    email = email.Replace(StringResources.ReadString(32035), StringResources.ReadString(30073));
                    email = email.Replace(StringResources.ReadString(32046), "");
                    email = email.Replace(StringResources.ReadString(32057), "");
                    // This step writes the value read at 20649, which is not produced anywhere
                    // else in this method.
                    email = email.Replace(StringResources.ReadString(32068), StringResources.ReadString(20649));
                    email = email.Replace(StringResources.ReadString(32079), "");
                    email = email.Replace(StringResources.ReadString(32090), "");
                    email = email.Replace(StringResources.ReadString(32101), "");
                    email = email.Replace(StringResources.ReadString(32112), "");
                    email = email.Replace(StringResources.ReadString(32123), "");
                    email = email.Replace(StringResources.ReadString(32134), "");
                    email = email.Replace(StringResources.ReadString(32145), "");
                    email = email.Replace(StringResources.ReadString(32156), "");
                    email = email.Replace(StringResources.ReadString(32167), "");
                    // This step writes the target read at 30326, the same value the first table
                    // writes in one of its steps.
                    email = email.Replace(StringResources.ReadString(32178), StringResources.ReadString(30326));
                    email = email.Replace(StringResources.ReadString(32189), "");
                    email = email.Replace(StringResources.ReadString(32200), "");
                    email = email.Replace(StringResources.ReadString(32211), "");
                    // From here on, many targets are values that neither table uses elsewhere, so
                    // these entries have no counterpart in the first table.
                    email = email.Replace(StringResources.ReadString(32222), StringResources.ReadString(32233));
                    email = email.Replace(StringResources.ReadString(32236), StringResources.ReadString(7414));
                    email = email.Replace(StringResources.ReadString(32247), StringResources.ReadString(32258));
                    email = email.Replace(StringResources.ReadString(32261), StringResources.ReadString(32272));
                    // This step writes the value read at 20646. When the first table runs on text,
                    // it turns that value into the one read at 1640, but only on a later call that
                    // takes the first branch.
                    email = email.Replace(StringResources.ReadString(32275), StringResources.ReadString(20646));
                    email = email.Replace(StringResources.ReadString(32286), StringResources.ReadString(32297));
                    email = email.Replace(StringResources.ReadString(32302), StringResources.ReadString(32313));
                    email = email.Replace(StringResources.ReadString(32316), StringResources.ReadString(22316));
                    email = email.Replace(StringResources.ReadString(32327), StringResources.ReadString(32338));
                    email = email.Replace(StringResources.ReadString(32341), StringResources.ReadString(32352));
                    email = email.Replace(StringResources.ReadString(32355), StringResources.ReadString(32366));
                    // This step writes this branch's own marker (read at 22528) into the text. A
                    // later call on the result can therefore still select the second table.
                    email = email.Replace(StringResources.ReadString(32369), StringResources.ReadString(22528));
                    email = email.Replace(StringResources.ReadString(32380), StringResources.ReadString(24884));
                    email = email.Replace(StringResources.ReadString(32391), StringResources.ReadString(22322));
                    email = email.Replace(StringResources.ReadString(32402), StringResources.ReadString(22628));
                    // This step writes the first table's inner marker (read at 29900). A later
                    // call takes the first table only if one of the outer markers at 22 is also
                    // present. Otherwise, the else-if test at 128 is checked again.
                    email = email.Replace(StringResources.ReadString(32413), StringResources.ReadString(29900));
                    email = email.Replace(StringResources.ReadString(32424), StringResources.ReadString(22475));
                    email = email.Replace(StringResources.ReadString(32435), StringResources.ReadString(32446));
                    email = email.Replace(StringResources.ReadString(32449), StringResources.ReadString(32460));
                    email = email.Replace(StringResources.ReadString(32463), StringResources.ReadString(32474));
                    email = email.Replace(StringResources.ReadString(32477), "");
                    email = email.Replace(StringResources.ReadString(32488), StringResources.ReadString(32499));
                    email = email.Replace(StringResources.ReadString(32502), StringResources.ReadString(32513));
                    // This step writes the target read at 30438, shared with the first table.
                    email = email.Replace(StringResources.ReadString(32516), StringResources.ReadString(30438));
                    email = email.Replace(StringResources.ReadString(32527), StringResources.ReadString(32538));
                    email = email.Replace(StringResources.ReadString(32541), StringResources.ReadString(32552));
                    email = email.Replace(StringResources.ReadString(32555), StringResources.ReadString(32566));
                    email = email.Replace(StringResources.ReadString(32569), StringResources.ReadString(32580));
                    email = email.Replace(StringResources.ReadString(32583), StringResources.ReadString(32594));
                    // This step writes the target read at 30630, shared with the first table.
                    email = email.Replace(StringResources.ReadString(32597), StringResources.ReadString(30630));
                    // This step runs the same pattern and target as the step at 161 a second time.
                    // It changes text only where the steps in between have created new occurrences
                    // of that pattern.
                    email = email.Replace(StringResources.ReadString(31771), StringResources.ReadString(31139));
                    email = email.Replace(StringResources.ReadString(32608), StringResources.ReadString(32619));
                    email = email.Replace(StringResources.ReadString(32622), StringResources.ReadString(32633));
                    email = email.Replace(StringResources.ReadString(32636), StringResources.ReadString(32647));
                    email = email.Replace(StringResources.ReadString(32650), StringResources.ReadString(32661));
                    email = email.Replace(StringResources.ReadString(32664), StringResources.ReadString(32675));
                    email = email.Replace(StringResources.ReadString(32678), StringResources.ReadString(32689));
                    email = email.Replace(StringResources.ReadString(32692), StringResources.ReadString(32703));
                    email = email.Replace(StringResources.ReadString(32706), StringResources.ReadString(32717));
                    email = email.Replace(StringResources.ReadString(32720), StringResources.ReadString(32731));
                    email = email.Replace(StringResources.ReadString(32734), StringResources.ReadString(32745));
                    // This step writes the target read at 30883, shared with the first table.
                    email = email.Replace(StringResources.ReadString(32748), StringResources.ReadString(30883));
                    email = email.Replace(StringResources.ReadString(32759), StringResources.ReadString(32770));
                    // This step repeats the pair from 223 as the last step. It catches occurrences
                    // that the steps between 224 and 244 produced, and it does nothing if they
                    // produced none.
                    email = email.Replace(StringResources.ReadString(32488), StringResources.ReadString(32499));
                }
            }
            catch
            {
            }
        }
    }
}
