/*
 * Keeps a static catalogue of component types and drives a WinForms editor for them. LoadComponent
 * fills mComponents; xPopTV builds a two-level tree from it; PopLabels captions and enables ten
 * label/text-box pairs for a chosen type; xPopInRevComponent copies a stored definition back into
 * those boxes; and the double-click handler opens a picker or toggles a value for one box.
 * Three-digit ids are groups, and six-digit ids are types whose first three digits name their
 * group. Pickers pass results back through the shared CQBVar object, not return values.
 * LoadComponent must run before any lookup can find an entry, and the constructor does this.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// Holds only static members apart from the constructor, so every form that uses it shares one
    /// catalogue and one set of helpers.
    /// </summary>
    internal class KXComponents
    {
        /// <summary>
        /// Shared by every method here and by every instance. Its order matters: List.Find in the
        /// lookups returns the first entry with a matching name, and xPopTV lists groups in the
        /// order they were added.
        /// </summary>
        internal static List<gKXGeneral> mComponents = new List<gKXGeneral>();

        /// <summary>
        /// Reloads the shared catalogue. Because mComponents is static, creating a second instance
        /// clears and rebuilds the same list rather than adding a copy.
        /// </summary>
        internal KXComponents() { LoadComponent(); }
        /// <summary>
        /// Rebuilds the tree in two levels. Groups (id below 1000) become root nodes in catalogue
        /// order, and their types become child nodes sorted by xSeqNo. Any exception is swallowed,
        /// so a failure part way leaves a partly filled tree with no message.
        /// </summary>
        internal static void xPopTV(TreeView TV)
        {
            try
            {
                // Clearing first makes repeated calls idempotent; without it every call would
                // append a second copy of each group.
                TV.Nodes.Clear();
                var xComponents = new List<gKXGeneral>();
                // FindAll keeps list order, so root nodes appear in the order LoadComponent added
                // them, not by xSeqNo. For example, Kerbs (xSeqNo 90) still comes after Misc.
                // (xSeqNo 12) only because it was added later.
                xComponents = mComponents.FindAll(p => (p.xId < 1000));
                for (int i = 0; i < xComponents.Count; i++)
                {
                    // The node key is the id as text, such as "101". The caption is the catalogue
                    // name.
                    TreeNode xNode = TV.Nodes.Add(Convert.ToString(xComponents[i].xId), xComponents[i].xName);
                    // A type belongs to a group when its id's first three digits equal the group
                    // id. For example, 621104 gives "621", which matches the Progress Levels
                    // group. This works only because every group id has three digits and every
                    // type id has at least four.
                    var xccc = mComponents.FindAll(p => ((p.xId > 999) && (p.xId.ToString().Substring(0, 3) == xComponents[i].xId.ToString())));
                    // Enumerable.OrderBy is a stable sort, so types sharing an xSeqNo keep load
                    // order. For example, Shoulder-Inn (103113) and Shoulder-Lower (103120) both
                    // have 2 and stay in that order.
                    xccc = xccc.OrderBy(p => p.xSeqNo).ToList();
                    // The tooltip shows the numeric id, so the user can see which type code a
                    // child node stands for.
                    for (int j = 0; j < xccc.Count; j++) { xNode.Nodes.Add(Convert.ToString(xccc[j].xId), xccc[j].xName).ToolTipText = xccc[j].xId.ToString(); }
                    // The Dwg Block group (901) has no catalogue children; its children are the
                    // drawing and image files found on disk.
                    if (xComponents[i].xId == 901) { xPopDwg(xNode); }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds file-based child nodes under the given node. DXF files come from the top of the
        /// Blocks folder, then BMP/JPG files from it and every subfolder. One counter runs across
        /// both passes, so keys don't repeat. A missing folder or any I/O error is swallowed,
        /// leaving only the nodes added so far.
        /// </summary>
        private static void xPopDwg(TreeNode xNode)
        {
            try
            {
                // The folder name is appended with no separator, so CQBVar.Path.Drive has to end
                // in one for this to name a folder inside it.
                string xPathNm = CQBVar.Path.Drive + "Blocks";
                // GetFileSystemEntries searches only the top folder here, so DXF files in
                // subfolders are not listed, unlike the image pass below.
                string[] dir = Directory.GetFileSystemEntries(xPathNm, "*.dxf");
                // Keys are "901" plus this counter, incremented before use, so the first file gets
                // key "901101", the next "901102", and so on across both loops.
                int k = 100;
                foreach (string s in dir)
                {
                    // The Blocks folder path and its separator are dropped from the front of the
                    // full path returned by the directory listing. The node text is whatever
                    // remains.
                    string s2 = s.Substring(xPathNm.Length).TrimStart('\\', '/');
                    // Removing every dot lets the next line count how many dots the name had.
                    string sn = s2.Replace(".", "");
                    // Keeps only names with at most one dot. For example, "gate.dxf" (8 chars)
                    // gives "gatedxf" (7), and 7 >= 7 passes; "gate.v2.dxf" (11) gives 9, and 9 <
                    // 10, so it is skipped.
                    if ((sn.Length) >= (s2.Length - 1)) { k++; xNode.Nodes.Add("901" + Convert.ToString(k), s2); }
                }
                // EnumerateFiles with AllDirectories walks subfolders too. The extension test
                // lowercases the path first, so ".JPG" and ".Bmp" match as well. Unlike the DXF
                // pass, no dot-count filter is applied.
                foreach (string s in Directory.EnumerateFiles(xPathNm, "*.*", SearchOption.AllDirectories).Where(p => (p.ToLower().EndsWith(".bmp") || p.ToLower().EndsWith(".jpg"))))
                {
                    // For a file in a subfolder, the caption keeps the relative path, such as
                    // "sub\logo.jpg", since only the Blocks prefix is removed.
                    string s2 = s.Substring(xPathNm.Length).TrimStart('\\', '/');
                    k++;
                    xNode.Nodes.Add("901" + Convert.ToString(k), s2);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sets the ten captions for the type being edited. Every pair is first blanked and
        /// enabled. Then either the fixed Dwg Block captions are applied, or each caption comes
        /// from the named type's definition, where "-" disables the pair. If nothing matches, all
        /// ten stay blank and enabled. Exceptions are swallowed.
        /// </summary>
        public static void PopLabels(string xCompGrName, string xCompDefStyle, Label lblCompDef1, Label lblCompDef2, Label lblCompDef3, Label lblCompDef4, Label lblCompDef5, Label lblCompDef6, Label lblCompDef7, Label lblCompDef8, Label lblCompDef9, Label lblCompDef10, TextBox txtCompDef1, TextBox txtCompDef2, TextBox txtCompDef3, TextBox txtCompDef4, TextBox txtCompDef5, TextBox txtCompDef6, TextBox txtCompDef7, TextBox txtCompDef8, TextBox txtCompDef9, TextBox txtCompDef10)
        {
            try
            {
                // Clearing both captions and text first stops values from a previously selected
                // type from staying in boxes that the new type doesn't use.
                lblCompDef1.Text = ""; txtCompDef1.Text = "";
                lblCompDef2.Text = ""; txtCompDef2.Text = "";
                lblCompDef3.Text = ""; txtCompDef3.Text = "";
                lblCompDef4.Text = ""; txtCompDef4.Text = "";
                lblCompDef5.Text = ""; txtCompDef5.Text = "";
                lblCompDef6.Text = ""; txtCompDef6.Text = "";
                lblCompDef7.Text = ""; txtCompDef7.Text = "";
                lblCompDef8.Text = ""; txtCompDef8.Text = "";
                lblCompDef9.Text = ""; txtCompDef9.Text = "";
                lblCompDef10.Text = ""; txtCompDef10.Text = "";
                // Re-enabling every pair undoes any disabling left from the previous type, since
                // the code below only ever disables.
                lblCompDef1.Enabled = true; txtCompDef1.Enabled = true;
                lblCompDef2.Enabled = true; txtCompDef2.Enabled = true;
                lblCompDef3.Enabled = true; txtCompDef3.Enabled = true;
                lblCompDef4.Enabled = true; txtCompDef4.Enabled = true;
                lblCompDef5.Enabled = true; txtCompDef5.Enabled = true;
                lblCompDef6.Enabled = true; txtCompDef6.Enabled = true;
                lblCompDef7.Enabled = true; txtCompDef7.Enabled = true;
                lblCompDef8.Enabled = true; txtCompDef8.Enabled = true;
                lblCompDef9.Enabled = true; txtCompDef9.Enabled = true;
                lblCompDef10.Enabled = true; txtCompDef10.Enabled = true;
                // The group name, not the style, decides this branch. Block insertion uses seven
                // fixed fields, whatever style text is passed.
                if (xCompGrName == "Dwg Block")
                {
                    // The captions are applied only when a catalogue entry named "Dwg Block"
                    // exists; LoadComponent adds one with id 901.
                    if (mComponents.Find(p => (p.xName == xCompGrName)) != null)
                    {
                        lblCompDef1.Text = "Name";
                        lblCompDef2.Text = "Ins point";
                        lblCompDef3.Text = "X - Scale";
                        lblCompDef4.Text = "Y - Scale";
                        lblCompDef5.Text = "Rotation Angle";
                        lblCompDef6.Text = "dx";
                        lblCompDef7.Text = "dy";
                        // Pairs 8 to 10 are disabled for blocks because only seven values describe
                        // an insertion.
                        lblCompDef8.Enabled = false; txtCompDef8.Enabled = false;
                        lblCompDef9.Enabled = false; txtCompDef9.Enabled = false;
                        lblCompDef10.Enabled = false; txtCompDef10.Enabled = false;
                    }
                    // The return happens even when no Dwg Block entry was found, so the style
                    // lookup below never runs for this group.
                    return;
                }

                // The style name is trimmed before matching, but catalogue names are compared
                // exactly. Several names appear twice (for example "Layer - Top" under 101 and
                // 401), and Find returns the one added first, the 101 entry.
                var xEntity = mComponents.Find(p => (p.xName == xCompDefStyle.Trim()));
                if (xEntity != null)
                {
                    // A caption of exactly "-" means the slot is unused for this type, so both
                    // label and box are disabled; any other text becomes the label caption.
                    if (xEntity.xV01 == "-") { lblCompDef1.Enabled = false; txtCompDef1.Enabled = false; }
                    else { lblCompDef1.Text = xEntity.xV01; }
                    if (xEntity.xV02 == "-") { lblCompDef2.Enabled = false; txtCompDef2.Enabled = false; }
                    else { lblCompDef2.Text = xEntity.xV02; }
                    if (xEntity.xV03 == "-") { lblCompDef3.Enabled = false; txtCompDef3.Enabled = false; }
                    else { lblCompDef3.Text = xEntity.xV03; }
                    if (xEntity.xV04 == "-") { lblCompDef4.Enabled = false; txtCompDef4.Enabled = false; }
                    else { lblCompDef4.Text = xEntity.xV04; }
                    if (xEntity.xV05 == "-") { lblCompDef5.Enabled = false; txtCompDef5.Enabled = false; }
                    else { lblCompDef5.Text = xEntity.xV05; }
                    if (xEntity.xV06 == "-") { lblCompDef6.Enabled = false; txtCompDef6.Enabled = false; }
                    else { lblCompDef6.Text = xEntity.xV06; }
                    if (xEntity.xV07 == "-") { lblCompDef7.Enabled = false; txtCompDef7.Enabled = false; }
                    else { lblCompDef7.Text = xEntity.xV07; }
                    if (xEntity.xV08 == "-") { lblCompDef8.Enabled = false; txtCompDef8.Enabled = false; }
                    else { lblCompDef8.Text = xEntity.xV08; }
                    if (xEntity.xV09 == "-") { lblCompDef9.Enabled = false; txtCompDef9.Enabled = false; }
                    else { lblCompDef9.Text = xEntity.xV09; }
                    // The tenth caption is read from xV010, not a name following the xV01..xV09
                    // pattern.
                    if (xEntity.xV010 == "-") { lblCompDef10.Enabled = false; txtCompDef10.Enabled = false; }
                    else { lblCompDef10.Text = xEntity.xV010; }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills text boxes 1 to 10 and the condition controls from a saved definition. The value
        /// in V1 picks one of the case layouts below; each maps V2..V11 to boxes either as stored
        /// text or through KXLevels.GetNameByNo on the stored number. Boxes a case doesn't assign
        /// keep their previous text. Any conversion or lookup exception is swallowed and stops
        /// filling at that point, and the condition controls are then left as they were.
        /// </summary>
        public static void xPopInRevComponent(KXBuildDef xBD, CheckBox CHKCompDef, TextBox txtCompDefCondition, TextBox txtCompDef1, TextBox txtCompDef2, TextBox txtCompDef3, TextBox txtCompDef4, TextBox txtCompDef5, TextBox txtCompDef6, TextBox txtCompDef7, TextBox txtCompDef8, TextBox txtCompDef9, TextBox txtCompDef10)
        {
            try
            {
                int xType = 0;
                // The literal group name "Dwg Block" maps to 901. Anything else must parse as an
                // integer, or Convert throws and nothing is filled.
                if (xBD.V1 == "Dwg Block") { xType = 901; }
                else { xType = Convert.ToInt32(xBD.V1); }
                // Case labels are six-digit type ids from the catalogue. Cases listed together
                // share one layout. Ids without a case, such as 102101 or 711113, fall to the
                // default copy.
                switch (xType)
                {
                    // Block definitions keep their name in xBDName rather than in V2, so box 1
                    // comes from there.
                    case 901:
                        txtCompDef1.Text = xBD.xBDName;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        // V2 goes to box 8 here, out of sequence with boxes 2 to 7, which take V3
                        // to V8.
                        txtCompDef8.Text = xBD.V2;
                        // A condition of "-" means none: the check box is cleared and the
                        // condition text emptied; any other value ticks the box and shows it.
                        if (xBD.xCondition != "-")
                        {
                            CHKCompDef.Checked = true;
                            txtCompDefCondition.Text = xBD.xCondition;
                        }
                        else { CHKCompDef.Checked = false; txtCompDefCondition.Text = ""; }
                        // Returns rather than breaks, because the condition controls were already
                        // set just above and the shared code after the switch would only repeat
                        // it.
                        return;
                    // These three ids share one layout: a level number in V2 converted to its
                    // name, then V3 to V10 copied to boxes 2 to 9 as stored.
                    case 101101:
                    case 401101:
                    case 401106:
                        // V2 holds a number; Convert.ToInt32 throws on blank or non-numeric text,
                        // which ends the fill through the catch.
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Same as the 101101 layout except that V9 is also a stored number converted
                    // to a name for box 8.
                    case 201101:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Three stored numbers here, V2, V6 and V8, are converted to names for boxes
                    // 1, 5 and 7.
                    case 201102:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V6));
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Box 1 and boxes 8 to 10 are converted from numbers; boxes 2 to 7 show V3 to
                    // V8 as stored.
                    case 201104:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V10));
                        txtCompDef10.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V11));
                        break;
                    // Boxes 6 and 7 are not assigned in this layout, so they keep whatever text
                    // they held before the call.
                    case 201106:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // V8 is the only converted value besides V2, shown in box 7.
                    case 201107:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Fills boxes 1 to 8 only; boxes 9 and 10 keep earlier text.
                    case 102102:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        break;
                    // This layout matches the seven-id group below field for field; both convert
                    // V2, V8 and V9 and copy the rest.
                    case 101102:
                    case 401102:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Seven ids share this layout: converted numbers in boxes 1, 7 and 8 and
                    // stored text in boxes 2 to 6, 9 and 10.
                    case 101103:
                    case 101104:
                    case 102103:
                    case 101105:
                    case 401103:
                    case 401104:
                    case 401105:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Boxes 1 and 9 are converted from numbers; box 10 is converted too when
                    // present.
                    case 101109:
                    case 101110:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V10));
                        // A blank or missing V11 shows as an empty box instead of reaching
                        // Convert.ToInt32, which would throw and end the fill here.
                        txtCompDef10.Text = string.IsNullOrWhiteSpace(xBD.V11) ? "" : KXLevels.GetNameByNo(Convert.ToInt32(xBD.V11));
                        break;
                    // Only V2 is converted; V3 to V9 fill boxes 2 to 8 as stored.
                    case 101112:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        break;
                    // Fills boxes 1 to 7; V8 is a stored number converted for box 7.
                    case 102106:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        break;
                    // Box 7 shows a list: V8 holds several numbers joined by '-'.
                    case 103101:
                    case 103113:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        // bb and sss are declared once in this switch section; C# scopes a local
                        // declared in a switch section to the whole switch block, which is why the
                        // 103120 and 103131 cases reuse them without redeclaring. Each part is
                        // converted and appended after a comma. For "3-7", sss becomes
                        // ",name3,name7".
                        string[] bb = xBD.V8.Split('-'); string sss = "";
                        foreach (string bbb in bb) { sss = sss + "," + KXLevels.GetNameByNo(Convert.ToInt32(bbb)); }
                        // Substring(1) drops the leading comma that the loop adds before the first
                        // name, giving "name3,name7" for the example above.
                        txtCompDef7.Text = sss.Substring(1);
                        break;
                    // Box 3 is not assigned here and V4 is skipped; V5 is converted for box 4.
                    case 103120:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        // Reuses the variables declared in the 103101 section. sss is reset to
                        // empty so names from a previous case can't leak in.
                        bb = xBD.V8.Split('-'); sss = "";
                        foreach (string bbb in bb) { sss = sss + "," + KXLevels.GetNameByNo(Convert.ToInt32(bbb)); }
                        txtCompDef7.Text = sss.Substring(1);
                        break;
                    // Box 2 is set to "-" regardless of V3, and V4 is converted for box 3.
                    case 103121:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = "-";
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        break;
                    // Only boxes 1 to 3 are filled, all as stored; box 1 takes V2 unconverted.
                    case 103114:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        break;
                    // Same list handling as 103101, with V8 split on '-' and the names joined by
                    // commas.
                    case 103131:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        bb = xBD.V8.Split('-'); sss = "";
                        foreach (string bbb in bb) { sss = sss + "," + KXLevels.GetNameByNo(Convert.ToInt32(bbb)); }
                        txtCompDef7.Text = sss.Substring(1);
                        break;
                    // V2, V4, V5 and V6 are converted, filling boxes 1 and 3 to 5; boxes 2 and 6
                    // take V3 and V7 as stored.
                    case 103141:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V6));
                        txtCompDef6.Text = xBD.V7;
                        break;
                    // Identical to 103141 plus box 7 from V8.
                    case 103142:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V6));
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        break;
                    // Boxes 1 to 4 take V2 to V5 as stored; box 5 is built from the '-'-separated
                    // numbers in V6.
                    case 101113:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = "";
                        // This join avoids a leading comma by writing the first name alone while
                        // the box is still empty. For "2-5" the box ends as "name2,name5".
                        foreach (string ssss in xBD.V6.Split('-'))
                        {
                            if (txtCompDef5.Text == "") { txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef5.Text = txtCompDef5.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        // The flag is shown as "True" unless V8 is exactly "0" or "False", so "1",
                        // "True" or any other text all display "True".
                        txtCompDef7.Text = "True";
                        if ((xBD.V8 == "0") || (xBD.V8 == "False")) { txtCompDef7.Text = "False"; }
                        // Boxes 8 and 9 are set to "-" so no stale values from another type remain
                        // in them.
                        txtCompDef8.Text = "-";
                        txtCompDef9.Text = "-";
                        break;
                    // Box 7 is not assigned in this layout; V9 and V10 go to boxes 8 and 9.
                    case 101114:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = "";
                        foreach (string ssss in xBD.V6.Split('-'))
                        {
                            if (txtCompDef5.Text == "") { txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef5.Text = txtCompDef5.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Same as 101113 for boxes 1 to 7, then V9 to V11 fill boxes 8 to 10.
                    case 101115:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = "";
                        foreach (string ssss in xBD.V6.Split('-'))
                        {
                            if (txtCompDef5.Text == "") { txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef5.Text = txtCompDef5.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = "True";
                        if ((xBD.V8 == "0") || (xBD.V8 == "False")) { txtCompDef7.Text = "False"; }
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Like 101115, but box 7 shows V8 as stored instead of the True/False mapping.
                    case 101116:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = "";
                        foreach (string ssss in xBD.V6.Split('-'))
                        {
                            if (txtCompDef5.Text == "") { txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef5.Text = txtCompDef5.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Only boxes 1 to 6 carry data; boxes 7 to 9 are set to "-".
                    case 101117:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = "";
                        foreach (string ssss in xBD.V6.Split('-'))
                        {
                            if (txtCompDef5.Text == "") { txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef5.Text = txtCompDef5.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = "-";
                        txtCompDef8.Text = "-";
                        txtCompDef9.Text = "-";
                        break;
                    // Two list fields here: V4 goes to box 3 and V9 to box 8, each split on '-'
                    // and joined with commas.
                    case 601105:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = "";
                        // The loop variable ssss is a string scoped to this foreach, separate from
                        // the array of the same name declared in the block below.
                        foreach (string ssss in xBD.V4.Split('-'))
                        {
                            if (txtCompDef3.Text == "") { txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                            else { txtCompDef3.Text = txtCompDef3.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(ssss)); }
                        }
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        {
                            string[] ssss = xBD.V9.Split('-');
                            txtCompDef8.Text = "";
                            // String.Split on a non-null string returns at least one element, so
                            // the loop runs at least once.
                            if (ssss.Length > 0)
                            {
                                foreach (string s in ssss)
                                {
                                    if (txtCompDef8.Text == "") { txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(s)); }
                                    else { txtCompDef8.Text = txtCompDef8.Text + "," + KXLevels.GetNameByNo(Convert.ToInt32(s)); }
                                }
                            }
                        }
                        break;
                    // Three ids share this layout: V2 and V8 are converted for boxes 1 and 7, and
                    // boxes 2 to 6 and 8 take stored text.
                    case 501101:
                    case 501102:
                    case 501111:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        break;
                    // Boxes 7 and 8 take V10 and V8 out of field order, and box 9 takes V9.
                    case 501112:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V10;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef9.Text = xBD.V9;
                        break;
                    // Three ids share this layout: V2, V4, V7 and V8 are converted for boxes 1, 3,
                    // 6 and 7.
                    case 103111:
                    case 601102:
                    case 601111:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        break;
                    // Box 1 takes V2 as stored, not converted; only V7 is converted, for box 6.
                    case 103112:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        break;
                    // Box 1 takes V2 as stored, while V3 and V4 are converted for boxes 2 and 3.
                    case 103103:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V3));
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        // A null, blank or "-" V10 shows "-" instead of going through Convert,
                        // which would throw on those values.
                        if (((xBD.V10 == null) || (xBD.V10.Trim() == "")) || (xBD.V10.Trim() == "-"))
                        {
                            txtCompDef9.Text = "-";
                        }
                        else
                        {
                            txtCompDef9.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V10));
                        }
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Same as the first eight boxes of 103103, without the optional box 9
                    // handling.
                    case 103105:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V3));
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        break;
                    // V4 and V9 are converted, for boxes 3 and 8; the other boxes show stored
                    // text.
                    case 103104:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Shared by a road id and an embankment id; V2 and V7 are converted for boxes
                    // 1 and 6.
                    case 103108:
                    case 601108:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        break;
                    // Same as 103108 plus box 7 from V8.
                    case 103116:
                    case 601116:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = xBD.V8;
                        break;
                    // Box 7 is assigned before boxes 5 and 6. The assignments are independent, so
                    // the order changes nothing on screen, but an exception at V8 leaves boxes 5
                    // and 6 unfilled.
                    case 601115:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        break;
                    // 104101 and 104102 have identical layouts but separate case labels: converted
                    // V2, then V3 to V9 as stored.
                    case 104101:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        break;
                    case 104102:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        break;
                    // Fills boxes 1 to 6; box 6 depends on V7 below.
                    case 104221:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        // A stored "0" is shown as "Ver", the same text the VER double-click
                        // toggle writes, so the editor and the saved value stay in step.
                        if (xBD.V7 == "0") { txtCompDef6.Text = "Ver"; }
                        else { txtCompDef6.Text = xBD.V7; }
                        break;
                    // Shared by a drain id and a cut id: V2 and V8 are converted, and V9 to V11
                    // fill boxes 8 to 10.
                    case 105141:
                    case 601113:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // 105142 and 105143 have the same layout, with V7 converted for box 6 and V8
                    // as stored in box 7.
                    case 105142:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = xBD.V8;
                        break;
                    case 105143:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V7));
                        txtCompDef7.Text = xBD.V8;
                        break;
                    // Same layout as 105141, repeated under its own label.
                    case 105144:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Only V2 is converted; V3 to V8 fill boxes 2 to 7 as stored.
                    case 104241:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        break;
                    // V2 and V8 are converted; V9 and V10 fill boxes 8 and 9 as stored.
                    case 301101:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Two ids share this seven-box layout, with V8 converted for box 7.
                    case 301102:
                    case 301105:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        break;
                    // Box 7 takes V8 as stored, and box 8 takes V9 converted.
                    case 301103:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V9));
                        break;
                    // Box 2 is not assigned and V3 is skipped, so box 2 keeps whatever text it
                    // held before the call.
                    case 201103:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        break;
                    // V2, V4 and V5 are converted for boxes 1, 3 and 4; boxes 5 to 9 take V6 to
                    // V10 as stored.
                    case 301104:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Five stored numbers are converted here: V2, V4, V5, V10 and V11, for boxes
                    // 1, 3, 4, 9 and 10.
                    case 601109:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V10));
                        txtCompDef10.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V11));
                        break;
                    // Boxes 8 to 10 are set to "-" rather than left with earlier text.
                    case 601120:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V8));
                        // These three assignments keep unused boxes showing "-" instead of keeping
                        // text from the previously shown definition.
                        txtCompDef8.Text = "-";
                        txtCompDef9.Text = "-";
                        txtCompDef10.Text = "-";
                        break;
                    // Two ids share this layout; only V2 is converted, and V3 to V11 fill boxes 2
                    // to 10 as stored.
                    case 401111:
                    case 401112:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        txtCompDef10.Text = xBD.V11;
                        break;
                    // Five ids share this layout, with V2, V4, V5 and V6 converted for boxes 1 and
                    // 3 to 5.
                    case 621101:
                    case 621102:
                    case 621103:
                    case 621104:
                    case 621111:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        // Box 2 shows V3 as stored for these progress-level types.
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V5));
                        txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V6));
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Box 1 takes V2 as stored; V6 is converted for box 5, and V7 is a
                    // '-'-separated list for box 6.
                    case 701101:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V6));

                        // cc and ss are fresh names here because bb and sss already belong to the
                        // switch block scope. The join again adds a comma before every name, and
                        // the Substring(1) below removes the first one.
                        string[] cc = xBD.V7.Split('-'); string ss = "";
                        foreach (string ccc in cc) { ss = ss + "," + KXLevels.GetNameByNo(Convert.ToInt32(ccc)); }
                        txtCompDef6.Text = ss.Substring(1);
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Box 2 is set to "-" and V3 is skipped, like the 103121 layout; V4 is
                    // converted for box 3.
                    case 701102:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = "-";
                        txtCompDef3.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V4));
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // 711110 and 711111 have identical layouts: converted V2, then V3 to V10 as
                    // stored in boxes 2 to 9.
                    case 711110:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    case 711111:
                        txtCompDef1.Text = KXLevels.GetNameByNo(Convert.ToInt32(xBD.V2));
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                    // Unlisted ids copy V2 to V10 into boxes 1 to 9 with no conversion, and box 10
                    // is left as it was.
                    default:
                        txtCompDef1.Text = xBD.V2;
                        txtCompDef2.Text = xBD.V3;
                        txtCompDef3.Text = xBD.V4;
                        txtCompDef4.Text = xBD.V5;
                        txtCompDef5.Text = xBD.V6;
                        txtCompDef6.Text = xBD.V7;
                        txtCompDef7.Text = xBD.V8;
                        txtCompDef8.Text = xBD.V9;
                        txtCompDef9.Text = xBD.V10;
                        break;
                }
                // Runs for every case except 901, which returned earlier after setting the same
                // controls itself.
                if (xBD.xCondition != "-") { CHKCompDef.Checked = true; txtCompDefCondition.Text = xBD.xCondition; }
                else { CHKCompDef.Checked = false; txtCompDefCondition.Text = ""; }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Clears mComponents and re-adds the whole catalogue. Each definition string holds 20
        /// semicolon-separated entries that pair a caption with a type flag, such as "Width;dx". A
        /// "-" entry marks an unused slot. An exception shows its message, and the list keeps only
        /// the entries added before it.
        /// </summary>
        internal static void LoadComponent()
        {
            try
            {
                // Clearing first makes repeated calls (one per constructed instance) rebuild the
                // list rather than double it.
                KXComponents.mComponents.Clear();
                // Group entries have three-digit ids, which xPopTV uses as root nodes; an all-"-"
                // definition means the group itself has no fields.
                mComponents.Add(new gKXGeneral(xId: 101, xName: "Road-Layers", xSeqNo: 1, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 102, xName: "Road-Mul-Layers", xSeqNo: 2, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103, xName: "Road Misc Item", xSeqNo: 3, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 104, xName: "Road-Structures", xSeqNo: 4, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 105, xName: "Road-Drains", xSeqNo: 5, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 201, xName: "Canal", xSeqNo: 6, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 301, xName: "Dams", xSeqNo: 7, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 401, xName: "RailWay", xSeqNo: 8, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 501, xName: "Berms", xSeqNo: 9, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601, xName: "Emb-Cut", xSeqNo: 10, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 621, xName: "Progress Levels", xSeqNo: 11, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 701, xName: "Misc.", xSeqNo: 12, xV: "-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                // Unlike the other groups, Kerbs and Dwg Block carry real field definitions; the
                // seven Dwg Block captions match those set directly in PopLabels.
                mComponents.Add(new gKXGeneral(xId: 711, xName: "Kerbs", xSeqNo: 90, xV: "Name* ;-;Ins Point* ;ExPoint;X - Scale;X;Y - Scale;Y;Rotation Angle;Vari;dx;dx;dy;dy;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 901, xName: "Dwg Block", xSeqNo: 99, xV: "Name* ;-;Ins Point* ;ExPoint;X - Scale;X;Y - Scale;Y;Rotation Angle;Vari;dx;dx;dy;dy;-;-;-;-;-;-"));

                // Type entries have six-digit ids whose first three digits name their group.
                // xSeqNo orders siblings in the tree, and a trailing "*" on a caption is part of
                // the caption text.
                mComponents.Add(new gKXGeneral(xId: 101101, xName: "Layer - Top", xSeqNo: 1, xV: "Name* ;-;Side;-;Width-CW-Inner;dx;Width-CW-Outer;dx;Top Slope;Sl;Thickness;dy;Conn Point* ;ExPoint;Side Slope (In);VER;Side Slope (Out);VER;-;-"));
                mComponents.Add(new gKXGeneral(xId: 101102, xName: "Layer - Inn OS dx - Out OS dx", xSeqNo: 2, xV: "Name* ;-;Side;-;OS-Inner (dx);dx;OS-Outer (dx);dx;Top Slope;Sl;Thickness;dy;Upper Layer-Inner* ;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 101103, xName: "Layer - Inn OS dx - Out OS X", xSeqNo: 3, xV: "Name* ;-;Side;-;OS-Inner (dx);dx;OS-Outer (X);X;Top Slope;Sl;Thickness;dy;Upper Layer-Inner* ;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 101104, xName: "Layer - Inn OS X - Out OS X", xSeqNo: 4, xV: "Name* ;-;Side;-;OS-Inner (X);X;OS-Outer (X);X;Top Slope;Sl;Thickness;dy;Upper Layer-Inner* ;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 101105, xName: "Layer - Inn OS X - Out OS dx", xSeqNo: 5, xV: "Name* ;-;Side;-;OS-Inner (X);X;OS-Outer (dx);dx;Top Slope;Sl;Thickness;dy;Upper Layer-Inner* ;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));

                // The 1011xx ids are not in numeric order here; tree order comes from xSeqNo (6,
                // 7, 8, ...), not from the id.
                mComponents.Add(new gKXGeneral(xId: 101117, xName: "Layers - PCC (Basic)", xSeqNo: 6, xV: "Name;-;Side;-;Inner-CP;ExPoint;Outer-CP;ExPoint;PCC Layers(N);MTempLR;Ground Level;LR;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 101113, xName: "Layers - PCC", xSeqNo: 7, xV: "Name;-;Side;-;Inner-CP;ExPoint;Outer-CP;ExPoint;PCC Layers(N);MTempLR;Ground Level;LR;Trim;TrueFalse;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 101114, xName: "Layers - PCC (Auto Detect)", xSeqNo: 8, xV: "Name;-;Side;-;Inner-CP;ExPoint;Outer-CP;ExPoint;PCC Layers(N);MTempLR;Ground Level;LR;-;-;Min PCC Tks(N-1);MulParam;PCC-CW-Sl;Sl;-;-"));
                mComponents.Add(new gKXGeneral(xId: 101115, xName: "Layers - PCC (OS)", xSeqNo: 9, xV: "Name;-;Side;-;Inner-CP;ExPoint;Outer-CP;ExPoint;PCC Layers(N);MTempLR;Ground Level;LR;Trim;TrueFalse;PCC-CW-Sl;Sl;Inner OS(N-1);XXX;Outer OS(N-1);XXX"));
                mComponents.Add(new gKXGeneral(xId: 101116, xName: "Layers - PCC (Auto Detect & OS)", xSeqNo: 10, xV: "Name;-;Side;-;Inner-CP;ExPoint;Outer-CP;ExPoint;PCC Layers(N);MTempLR;Ground Level;LR;Min PCC Tks(N-1);dy;PCC-CW-Sl;Sl;Inner OS(N-1);XXX;Outer OS(N-1);XXX"));
                mComponents.Add(new gKXGeneral(xId: 101109, xName: "Layer - Match Bottom Fixed Width", xSeqNo: 11, xV: "Name;-;Side;-;Match RL;Y;Slope;Sl;Thk Var;dy;Min Thk;dy;Max Thk;dy;OS Outer;Sl;Upper Layer;Seq;-;-"));
                mComponents.Add(new gKXGeneral(xId: 101110, xName: "Layer - Match Bottom Full Width", xSeqNo: 12, xV: "Name;-;Side;-;Match RL;Y;Slope;Sl;Thk Var;dy;Min Thk;dy;Max Thk;dy;Side Slopes;Sl;Upper Layer In;Seq;Upper Layer Out;Seq"));
                mComponents.Add(new gKXGeneral(xId: 101112, xName: "Layer - Diff. Top-Bot-Slopes", xSeqNo: 13, xV: "Name;-;Side;-;Width;dx;Top Slope;Sl;Side-Slope;Sl;Bottom Slope;Sl;Inner Thickness;dy;Conn Point;ExPoint;-;-;-;-"));

                // 102101 has no case in xPopInRevComponent, so saved definitions of this type are
                // shown through the default copy.
                mComponents.Add(new gKXGeneral(xId: 102101, xName: "Layers - Top - Mul", xSeqNo: 1, xV: "Names (N)*;-;Side;-;Top-Width-CW;dx;Lower Layer dx-In(N-1);dx;Lower Layer dx-Out(N-1);dx;Top Slope;Sl;Thickness(N);dy;Conn Point* ;ExPoint;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 102102, xName: "Layers - Lower - Mul", xSeqNo: 2, xV: "Names (N)*;-;Side;-;OS-Inner (dx) (N) ;dx;OS-Outer (dx) (N) ;dx;Top Slope;Sl;Thickness (N) ;dy;Upper Layer-Inner* ;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));

                // Shoulder and Shoulder-Inn use the MTempSeq flag for their list entry;
                // xPopInRevComponent shows the matching value as a comma-joined list of names.
                mComponents.Add(new gKXGeneral(xId: 103101, xName: "Shoulder", xSeqNo: 1, xV: "Name* ;-;Side;-;Width;dx;Top Slope;Sl;Side-Slope;Sl;Bottom Slope;Sl;Side Inner Layers(N)* ;MTempSeq;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103103, xName: "Emb Fill Layers", xSeqNo: 7, xV: "Name;-;Ground Level;LR;Emb Level;LR;Layer Thickness;dy;Camber;Sl;Apex Point;ExPoint;Max Layers;Vari;Ret Var For Count;Misc;Benching Level;LR;Min Bot Benching W;dx"));
                mComponents.Add(new gKXGeneral(xId: 103104, xName: "Emb Fly Ash Layers-Type-1", xSeqNo: 31, xV: "Name;-;Side;-;Emb Level;LR;Side Cover;L;Side Slope;Sl;Thickness(2*N);dy;Camber;Sl;Ground Level;LR;Side-Cover-Dist-Dir;FlyAshCoverDir;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103105, xName: "Benching", xSeqNo: 12, xV: "Name;-;Existing Level;LR;New Benched Level;LR;OS - Top Edge;X;OS - Bot Edge;X;Step Height;dy;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103112, xName: "Test-Heights", xSeqNo: 15, xV: "Name;-;-;-;Conn Point;ExPoint;Slope;Sl;Off Set Dist's;NO;Ground Level;LR;-;-;-;-;-;-;-;-"));
                // Shares xSeqNo 2 with Shoulder-Lower below; the stable sort in xPopTV keeps this
                // one first.
                mComponents.Add(new gKXGeneral(xId: 103113, xName: "Shoulder-Inn", xSeqNo: 2, xV: "Name* ;-;Side;-;Width;dx;Top Slope;Sl;Side-Slope;Sl;Bottom Slope;Sl;Side Outer Layers(N)* ;MTempSeq;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103114, xName: "Limit-LE-RE", xSeqNo: 16, xV: "Name;-;Side;-;Median;YesNo;-;-;-;-;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103120, xName: "Shoulder-Lower", xSeqNo: 2, xV: "Name* ;-;Side;-;-;-;Upper Layer;LRandSeq;Side-Slope;Sl;Bottom Slope;Sl;Side Inner Layers(N)* ;MTempSeq;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103121, xName: "Ex-Pavement", xSeqNo: 20, xV: "Name;-;-;-;OGL;LR;Existing Left Edge;X;Existing Right Edge;X;Tk;dy;Extend;YesNo;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103131, xName: "Median Fill", xSeqNo: 21, xV: "Name* ;-;Side;-;Conn Point;ExPoint;Top Slope;Sl;Kerb Height;dy;-;-;Side Inner Layers(N)* ;MTempSeq;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103141, xName: "Cut-Existing-Pavement-1", xSeqNo: 41, xV: "Name* ;-;Side;-;Sub Grade;LR;Emb;LR;OGL;LR;Edge;X;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 103142, xName: "Cut-Existing-Pavement-2", xSeqNo: 42, xV: "Name* ;-;Side;-;Sub Grade;LR;Emb;LR;OGL;LR;LE;X;RE;X;-;-;-;-;-;-"));

                // The five Progress Levels types share the flags LR for the level fields and Sl
                // for the slopes, which decide the picker opened on double-click.
                mComponents.Add(new gKXGeneral(xId: 621101, xName: "PL in Cut (By Mix)", xSeqNo: 1, xV: "Revised Progress Level;-;Side;-;Surveyed Progress Level;LR;Ground Level;LR;Embankment Level;LR;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 621102, xName: "PL in Fill (By Mix)", xSeqNo: 2, xV: "Revised Progress Level;-;Side;-;Surveyed Progress Level;LR;Ground Level;LR;Embankment Level;LR;-;-;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 621103, xName: "PL in Cut (By Extend)", xSeqNo: 3, xV: "Revised Progress Level;-;Side;-;Surveyed Progress Level;LR;Ground Level;LR;Embankment Level;LR;Slope Fill Left;Sl;Slope Fill Right;Sl;Slope Cut Left;Sl;Slope Cut Right;Sl;-;-"));
                mComponents.Add(new gKXGeneral(xId: 621104, xName: "PL in Fill (By Extend)", xSeqNo: 4, xV: "Revised Progress Level;-;Side;-;Surveyed Progress Level;LR;Ground Level;LR;Embankment Level;LR;Slope Fill Left;Sl;Slope Fill Right;Sl;Slope Cut Left;Sl;Slope Cut Right;Sl;-;-"));
                mComponents.Add(new gKXGeneral(xId: 621111, xName: "Over Cut", xSeqNo: 5, xV: "Over Cut;-;-;-;Ground Level;LR;Cut Level;LR;Revised OGL Cut;LR;-;-;-;-;-;-;-;-;-;-"));

                // Canal types: 201101 is the only one whose second-to-last pair is a required Conn
                // Point* (ExPoint), which opens the existing-points picker.
                mComponents.Add(new gKXGeneral(xId: 201101, xName: "Casing", xSeqNo: 1, xV: "Name* ;-;Side;-;Bed-Width;dx;Height;dy;Slope Inner;Sl;Slope Outer;Sl;Top Width;dx;Ground Level* ;LR;Conn Point* ;ExPoint;-;-"));
                mComponents.Add(new gKXGeneral(xId: 201106, xName: "Casing With Berm", xSeqNo: 2, xV: "Name;-;Side;-;W(Bed,Top,Berm);MulParam;Heights(In,Out) ;MulParam;Sl(In, Out1, Out2) ;MulParam;-;-;-;-;Ground Level;LR;Conn Point;ExPoint;-;-"));
                mComponents.Add(new gKXGeneral(xId: 201102, xName: "Hearting", xSeqNo: 3, xV: "Name;-;Side;-;Top-Width;dx;Top-Cover;dy;Casing - Level;LR;Side Slope;Sl;Ground Level;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 201103, xName: "COT-Canal", xSeqNo: 4, xV: "Level;-;-;-;Conn-Point;ExPoint;Depth COT;dy;Bottom Width;dx;Side Slope;Sl;Ground Level;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 201104, xName: "Hearting With Blanket", xSeqNo: 5, xV: "Name* ;-;Side;-;Top Cover;dy;Top Width;dx;Side Slope;Sl;Mid Cover;dy;Mid Tk;dy;Casing Level;LR; Hrt-Bottom Level;LR;Ground Level;LR"));
                mComponents.Add(new gKXGeneral(xId: 201107, xName: "Emb For Cut", xSeqNo: 7, xV: "Name;-;Side;-;OffSet;dx;Height;dy;Side Slope;Sl;Top Width;dx;Ground Level;LR;Conn Point;ExPoint;-;-;-;-"));

                // MulParam fields such as "Side Slopes(N)" open the multi-parameter dialog, seeded
                // with the box's current text.
                mComponents.Add(new gKXGeneral(xId: 301101, xName: "Casing-Dam", xSeqNo: 1, xV: "Level;-;Side;-;Top RL;Y;Side Slopes(N);MulParam;Berm RLs(N);MulParam;Widths(N);MulParam;Ground Level;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 301102, xName: "Hearting-Dam", xSeqNo: 2, xV: "Level;-;-;-;Conn-Point;ExPoint;Top Cover;dy;Top Width;dx;Side Slope;Sl;Ground Level;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 301103, xName: "COT-Dam", xSeqNo: 3, xV: "Level;-;Side;-;Conn-Point;ExPoint;Slope;Sl;Depth COT;dy;Bottom Width;dx;Side Slope;Sl;Ground Level;LR;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 301104, xName: "Rock Toe", xSeqNo: 4, xV: "Rock Toe Level;-;Side;-;Casing Level;LR;Ground Level;LR;TBL;Y;H(%-Min-Max-NRq);dy;Berm in Rock Toe;RockToe;Inner Side Slope;Sl;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 301105, xName: "Sand Filter-Inclined", xSeqNo: 5, xV: "Level;-;Side;-;Ref Point;ExPoint;Side Slope;Sl;Top Cover;dy;Thickness;dy;Ground Level;LR;-;-;-;-;-;-"));

                // Structure types 104101 to 104241 use xSeqNo values 1, 2, 221 and 241, so RE Wall
                // and Retaining Wall sort after Kerb and Base Block.
                mComponents.Add(new gKXGeneral(xId: 104101, xName: "Kerb", xSeqNo: 1, xV: "Name;-;Side;-;Width;dx;Top Width;dx;Height;dy;Depth;dy;Bottom Camber;Sl;Conn Point;ExPoint;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 104102, xName: "Base Block", xSeqNo: 2, xV: "Name;-;Side;-;Width-Outer;dx;Width-Inner;dx;Slope;Sl;Thickness;dy;Conn Point;ExPoint;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 104221, xName: "RE Wall", xSeqNo: 221, xV: "Name;-;Side;-;Width;dx;I.L;Y;Conn Point;ExPoint;Side Slope;Sl;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 104241, xName: "Retaining Wall", xSeqNo: 241, xV: "Name;-;Side;-;Top - Widths;MulParam;Inner - Heights;MulParam;Outer - Heights;MulParam;Conn Point;ExPoint;LookUp Table;LookUp;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 105141, xName: "TrapZ Drain (OS From Toe - Depth)", xSeqNo: 141, xV: "Name;-;Side;-;Off Set In Fill;dx;Side Slope;Sl;Bot Width;dy;Depth;dy;Ground Level;LR;Ref Point For Fill;ExPoint;Off Set In Cut;dx;Ref Point For Cut;ExPoint"));
                mComponents.Add(new gKXGeneral(xId: 105142, xName: "TrapZ Drain (OS - IL)", xSeqNo: 143, xV: "Name;-;Side;-;Off Set;X;Side Slope;Sl;Bot Width;dy;Ground Level;LR;IL;Y;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 105143, xName: "TrapZ Drain (OS - Depth)", xSeqNo: 144, xV: "Name;-;Side;-;Off Set;X;Side Slope;Sl;Bot Width;dy;Ground Level;LR;Depth;dy;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 105144, xName: "TrapZ Drain (OS From Toe - IL)", xSeqNo: 142, xV: "Name;-;Side;-;Off Set In Fill;dx;Side Slope;Sl;Bot Width;dy;IL;Y;Ground Level;LR;Ref Point For Fill;ExPoint;Off Set In Cut;dx;Ref Point For Cut;ExPoint"));

                // These railway layer names repeat names from the 101 group. Name-based lookups
                // with Find return the 101 entry, which has the same flags but captions marked
                // with "*".
                mComponents.Add(new gKXGeneral(xId: 401101, xName: "Layer - Top", xSeqNo: 1, xV: "Name;-;Side;-;Width-CW-Inner;dx;Width-CW-Outer;dx;Top Slope;Sl;Thickness;dy;Conn Point;ExPoint;Side Slope (In);VER;Side Slope (Out);VER;-;-"));
                mComponents.Add(new gKXGeneral(xId: 401102, xName: "Layer - Inn OS dx - Out OS dx", xSeqNo: 2, xV: "Name;-;Side;-;OS-Inner (dx);dx;OS-Outer (dx);dx;Top Slope;Sl;Thickness;dy;Upper Layer-Inner;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 401103, xName: "Layer - Inn OS dx - Out OS X", xSeqNo: 3, xV: "Name;-;Side;-;OS-Inner (dx);dx;OS-Outer (X);X;Top Slope;Sl;Thickness;dy;Upper Layer-Inner;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 401104, xName: "Layer - Inn OS X - Out OS X", xSeqNo: 4, xV: "Name;-;Side;-;OS-Inner (X);X;OS-Outer (X);X;Top Slope;Sl;Thickness;dy;Upper Layer-Inner;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 401105, xName: "Layer - Inn OS X - Out OS dx", xSeqNo: 5, xV: "Name;-;Side;-;OS-Inner (X);X;OS-Outer (dx);dx;Top Slope;Sl;Thickness;dy;Upper Layer-Inner;Seq;Upper Layer-Outer;Seq;Side Slope (In);VER;Side Slope (Out);VER"));
                mComponents.Add(new gKXGeneral(xId: 401106, xName: "Sleeper", xSeqNo: 6, xV: "Name;-;Side;-;Width-CW-Inner;dx;Width-CW-Outer;dx;Top Slope;Sl;Thickness;dy;Conn Point;ExPoint;Side Slope (In);VER;Side Slope (Out);VER;-;-"));

                // The two ballast types differ in their top and bottom slopes: Sl for one value
                // here, MulParam for comma-separated left/right values in 401112.
                mComponents.Add(new gKXGeneral(xId: 401111, xName: "Ballast-Type-1", xSeqNo: 10, xV: "Name* ;-;Side;-;Connection Point ;ExPoint;Width Top;dx;W-1;dx;SL-Top;Sl;SL-1;Sl;SL-Outer;Sl;SL-Bottom;Sl;Thickness;dy"));
                mComponents.Add(new gKXGeneral(xId: 401112, xName: "Ballast-Type-2", xSeqNo: 11, xV: "Name* ;-;Side;-;Connection Point ;ExPoint;Width Top;dx;W-1;dx;SL-Top(Left-Right Comma Sep);MulParam;SL-1;Sl;SL-Outer;Sl;SL-Bot(Left-Right Comma Sep);MulParam;Thickness;dy"));

                // Berm types hold counted lists (N and N-1 values) as MulParam fields; list
                // lengths are not checked here.
                mComponents.Add(new gKXGeneral(xId: 501111, xName: "Berms ( Cut )", xSeqNo: 1, xV: "Name ;-;Side;-;Bottom Width;dx;Slopes (N);MulParam;Heights (N);MulParam;Widths(N-1);MulParam;Ground Level;LR;Conn Point;ExPoint;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 501112, xName: "Berms ( Fill )", xSeqNo: 2, xV: "Name ;-;Side;-;Top Width;dx;Side-Slopes (N);MulParam;Heights Bet Berms (N);MulParam;Berm-Widths(N-1);MulParam;Berm-Top-Slopes(N-1);MulParam;Ground Level;LR;Conn Point;ExPoint;-;-"));
                mComponents.Add(new gKXGeneral(xId: 501101, xName: "Berms Diff Last Sl ( Cut )", xSeqNo: 5, xV: "Name ;-;Side;-;Last ( Top ) Slope;Sl;Slopes (N);MulParam;Heights (N);MulParam;Widths(N);MulParam;Ground Level;LR;Conn Point;ExPoint;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 501102, xName: "Berms Diff Last Sl ( Fill )", xSeqNo: 6, xV: "Name ;-;Side;-;Last ( Bottom ) Slope;Sl;Slopes (N);MulParam;Heights (N);MulParam;Widths(N);MulParam;Ground Level;LR;Conn Point;ExPoint;-;-;-;-"));

                // LRandSeq fields open the line picker in its "Both" mode.
                mComponents.Add(new gKXGeneral(xId: 601109, xName: "Sub Grade", xSeqNo: 1, xV: "Name* ;-;Side;-;Upper Layer Inner* ;LRandSeq;Upper Layer Outer;LRandSeq;Toe Slope Outer;Sl;Toe Slope Inner;Sl;Top Slope;Sl;Thickness;dy;Ground Level;LR;Lower Level* ;LR"));
                mComponents.Add(new gKXGeneral(xId: 601102, xName: "Emb", xSeqNo: 3, xV: "Name* ;-;Side;-;Upper Layer* ;LRandSeq;Toe Slope Outer;Sl;Toe Slope Inner;Sl;Ground Level For Toe;LR;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601115, xName: "Emb-Mul-Top", xSeqNo: 4, xV: "Name* ;-;Side;-;Upper Layer Inner* ;LRandSeq;Upper Layer Outer;LRandSeq;Toe Slope Outer;Sl;Toe Slope Inner;Sl;Ground Level For Toe;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601108, xName: "Emb-Single-Line", xSeqNo: 5, xV: "Name* ;-;-;-;FRL;Y;W;dx;Side Slope;Sl;Ground Level;LR;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601116, xName: "Emb-Single-Line-LR", xSeqNo: 6, xV: "Name* ;-;Side;-;Conn Pt;ExPoint;W;dx;Top Slope;Sl;Ground Level;LR;Side Slope;Sl;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601111, xName: "Cut", xSeqNo: 11, xV: "Name* ;-;Side;-;Upper Layer* ;LRandSeq;Toe Slope Outer;Sl;Toe Slope Inner;Sl;Ground Level For Toe;LR;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601113, xName: "Box - Cut", xSeqNo: 13, xV: "Name* ;-;Side;-;Point - Outer ;ExPoint;Point - Inner;ExPoint;Ref Point;ExPoint;Cut Depth;dy;Ground Level;LR;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601105, xName: "Cut - Multi Strata", xSeqNo: 14, xV: "Name;-;Side;-;Levels (Bot To Top) (N);MTemp;Slopes (N);MulParam;Widths(N);MulParam;Berm Style;---;Conn Point;ExPoint;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 601120, xName: "Side-Pitching", xSeqNo: 21, xV: "Name;-;Side;-;RefPoint;ExPoint;Top Slope;Sl;Side Slope;Sl;Tk;dy;OGL For Toe;LR;-;-;-;-;-;-"));

                // Both entries in the 701 group have xSeqNo 1, so they keep load order in the
                // tree.
                mComponents.Add(new gKXGeneral(xId: 701101, xName: "Trim For Toe", xSeqNo: 1, xV: "Name* ;-;Side;-;Connecction Point;ExPoint;Side Slope;Sl;Ground Level;LR;Layers To Trim(N)* ;MTempSeq;-;-;-;-;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 701102, xName: "Level-Grid", xSeqNo: 1, xV: "Name* ;-;-;-;Ref Level;LR;OffSet Inc;dx;Raise Ht;dy;Count;dx;-;-;-;-;-;-;-;-"));

                // XXX fields, such as the width and height tuples here, are ignored by the
                // double-click handler, so their values are typed by hand.
                mComponents.Add(new gKXGeneral(xId: 711110, xName: "I-Kerb", xSeqNo: 1, xV: "Name;-;Side;-;Width(Top,Slant);XXX;Height (Slant,Ver,Below GL);XXX;Slope Ver Inner;dy;Bottom Camber;Sl;Conn Point;ExPoint;Fillet Radius (Top,Side);XXX;-;-;-;-"));
                mComponents.Add(new gKXGeneral(xId: 711111, xName: "L-Kerb", xSeqNo: 2, xV: "Name;-;Side;-;Width(W1,W2,W3);XXX;Height (Slant,Ver,Below GL);XXX;Slope Ver Inner;dy;Bottom Camber;Sl;Conn Point;ExPoint;Fillet Radius (Top,Middle,Side);XXX;-;-;-;-"));
                // 711113 has no case in xPopInRevComponent, so it is filled by the default copy.
                mComponents.Add(new gKXGeneral(xId: 711113, xName: "T-Kerb", xSeqNo: 3, xV: "Name;-;Side;-;RefPoint;ExPoint;Top Slope;Sl;Side Slope;Sl;Tk;dy;OGL For Toe;LR;-;-;-;-;-;-"));
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Handles a double-click on box TextBoxNo (1 to 10). The selected tree node's type gives a
        /// flag for that box, and the flag either opens a picker dialog, whose result comes back
        /// through CQBVar, or cycles the box text through fixed values. File nodes under Dwg Block
        /// match no type and use fixed roles instead. Errors show the full exception text.
        /// </summary>
        public static void txtCompDef_MouseDoubleClickHandler(TreeView TV, TextBox txtCompDef, int TextBoxNo)
        {
            try
            {
                // Nothing happens without a selection; a root node is a group, not a type, so it
                // is ignored too.
                if (TV.SelectedNode == null) { return; }
                if (TV.SelectedNode.Parent == null) { return; }
                // Matches by caption text. Duplicate names resolve to the first loaded entry, and
                // file nodes under Dwg Block match nothing, which sends them to the else branch
                // below.
                var xEntity = mComponents.Find(p => (p.xName == TV.SelectedNode.Text));
                if (xEntity != null)
                {
                    string xFlag = "";
                    // Box n reads xV1nn, which PopLabels doesn't use; values outside 1 to 10 leave
                    // the flag empty, which reaches the Left/Right toggle at the end.
                    if (TextBoxNo == 1) { xFlag = xEntity.xV101; }
                    else if (TextBoxNo == 2) { xFlag = xEntity.xV102; }
                    else if (TextBoxNo == 3) { xFlag = xEntity.xV103; }
                    else if (TextBoxNo == 4) { xFlag = xEntity.xV104; }
                    else if (TextBoxNo == 5) { xFlag = xEntity.xV105; }
                    else if (TextBoxNo == 6) { xFlag = xEntity.xV106; }
                    else if (TextBoxNo == 7) { xFlag = xEntity.xV107; }
                    else if (TextBoxNo == 8) { xFlag = xEntity.xV108; }
                    else if (TextBoxNo == 9) { xFlag = xEntity.xV109; }
                    else if (TextBoxNo == 10) { xFlag = xEntity.xV110; }
                    // These flags all use the single-value picker. The flag is stored in
                    // CQBVar.KX.ParameterFlag before the dialog opens, so the dialog can read it
                    // there.
                    if ((xFlag == "X") || (xFlag == "Y") || (xFlag == "dx") || (xFlag == "dy") || (xFlag == "Sl") || (xFlag == "L") || (xFlag == "Condition") || (xFlag == "Misc"))
                    {
                        CQBVar.KX.ParameterFlag = xFlag;
                        KXFunctions.ShowFrmCV();
                        // Cancel is checked after the dialog closes; when set, the box keeps its
                        // previous text.
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (xFlag == "LR")
                    {
                        // LR and Seq open the same line dialog with no arguments, and the result
                        // is read from CQBVar after the form is disposed.
                        var frm = new frmKXPLineLR();
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.LineName; }
                    }
                    else if (xFlag == "Seq")
                    {
                        var frm = new frmKXPLineLR();
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.LineName; }
                    }
                    else if (xFlag == "LRandSeq")
                    {
                        // LRandSeq passes "Both" and true to the same line dialog, so one picker
                        // serves both kinds of line.
                        var frm = new frmKXPLineLR("Both", true);
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.LineName; }
                    }
                    else if (xFlag == "ExPoint")
                    {
                        // false is passed to the existing-points dialog, and the chosen point
                        // comes back in CQBVar.KX.Point.
                        var frm = new frmKXExistingPoints(false);
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.Point; }
                    }
                    else if (xFlag == "MTempSeq")
                    {
                        // MTempSeq opens the multi-line dialog, and its result comes back in
                        // MultiSeqLines.
                        var frm = new frmKXMultiLinesSL();
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.MultiSeqLines; }
                    }
                    else if ((xFlag == "MTemp") || (xFlag == "MTempLR"))
                    {
                        // MTemp and MTempLR share one dialog, whose result comes back in
                        // MultiLRLines.
                        var frm = new frmKXSelMulPLineLR();
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.MultiLRLines; }
                    }
                    else if (xFlag == "LookUp")
                    {
                        // With no lookup tables defined, the handler returns and the box is
                        // unchanged.
                        var xTables = KXLookUpDefs.GetList();
                        if (xTables.Count == 0) { return; }
                        System.Collections.ArrayList TableNames = new System.Collections.ArrayList();
                        for (int i = 0; i < xTables.Count; i++)
                        {
                            // Collects distinct table names in first-seen order, since the list
                            // may hold several rows per table.
                            if (!TableNames.Contains(xTables[i].xName)) { TableNames.Add(xTables[i].xName); }
                        }
                        int k = 0;
                        // Each double-click advances to the next table name. For names A, B, C and
                        // current text "B", k is 1 and the box becomes "C"; for "C", k is 2, which
                        // is not below 2, so it wraps to "A". Unknown text starts at "A".
                        if (TableNames.Contains(txtCompDef.Text))
                        {
                            k = TableNames.IndexOf(txtCompDef.Text);
                            if (k < (TableNames.Count - 1))
                            {
                                txtCompDef.Text = TableNames[k + 1].ToString();
                            }
                            else { txtCompDef.Text = TableNames[0].ToString(); }
                        }
                        else { txtCompDef.Text = TableNames[0].ToString(); }

                    }
                    else if (xFlag == "XXX") { }
                    else if (xFlag == "---")
                    {
                        // Toggles between two fixed strings; any text other than "On Level",
                        // including empty, becomes "On Level".
                        if (txtCompDef.Text == "On Level") { txtCompDef.Text = "Horizantal"; }
                        else { txtCompDef.Text = "On Level"; }
                    }
                    else if (xFlag == "VER")
                    {
                        // The first double-click writes "Ver"; once the box already reads "Ver", a
                        // second double-click opens the value picker instead.
                        if (txtCompDef.Text != "Ver")
                        {
                            txtCompDef.Text = "Ver";
                        }
                        else
                        {
                            // ParameterFlag is set to "Sl" so the VER slot picks a slope value,
                            // matching the "0"-to-"Ver" display in xPopInRevComponent.
                            CQBVar.KX.ParameterFlag = "Sl";
                            KXFunctions.ShowFrmCV();
                            if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                        }
                    }
                    else if (xFlag == "TrueFalse")
                    {
                        // Blank becomes "True" and exact "False" and "True" swap. Other text is
                        // normalised by its first letter: "tRUE" becomes "True" rather than
                        // toggling, and "yes" becomes "False".
                        if (txtCompDef.Text.Trim() == "") { txtCompDef.Text = "True"; }
                        else if (txtCompDef.Text == "False") { txtCompDef.Text = "True"; }
                        else if (txtCompDef.Text == "True") { txtCompDef.Text = "False"; }
                        else if (txtCompDef.Text.Trim().ToLower().Substring(0, 1) == "t") { txtCompDef.Text = "True"; }
                        else { txtCompDef.Text = "False"; }
                    }
                    else if (xFlag == "NO") { }
                    else if (xFlag == "YesNo")
                    {
                        // The check ignores case, so "YES" turns to "No"; any text other than yes,
                        // including blank, becomes "Yes".
                        if (txtCompDef.Text.ToLower() == "yes")
                        {
                            txtCompDef.Text = "No";
                        }
                        else
                        {
                            txtCompDef.Text = "Yes";
                        }
                    }
                    else if (xFlag == "Vari")
                    {
                        // ParameterFlag is not set before this call, so the picker runs with
                        // whatever flag an earlier double-click left in CQBVar.
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (xFlag == "RockToe")
                    {
                        // Cycles As Is Berm, Raise Berm, Delete Berm and back. Any unknown text,
                        // including "Delete Berm", goes to "As Is Berm".
                        if (txtCompDef.Text == "Raise Berm") { txtCompDef.Text = "Delete Berm"; }
                        else if (txtCompDef.Text == "As Is Berm") { txtCompDef.Text = "Raise Berm"; }
                        else { txtCompDef.Text = "As Is Berm"; }
                    }
                    else if (xFlag == "FlyAshCoverDir")
                    {
                        // Any text other than "PerpendicularToSide", including blank, becomes that
                        // value; it becomes "Horizontal" only from that exact text.
                        if (txtCompDef.Text == "PerpendicularToSide") { txtCompDef.Text = "Horizontal"; }
                        else { txtCompDef.Text = "PerpendicularToSide"; }
                    }
                    else if (xFlag == "MulParam")
                    {
                        // MulConVarName is cleared before the dialog opens. If the dialog sets
                        // nothing and isn't cancelled, the box becomes empty instead of showing a
                        // value from an earlier edit.
                        CQBVar.KX.ParameterFlag = xFlag;
                        CQBVar.KX.MulConVarName = "";
                        KXFunctions.ShowFrmMulParam(txtCompDef.Text);
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.MulConVarName; }
                    }
                    // Any LR --> SideOption
                    else
                    {
                        // Reached by every flag not handled above, including "-" and an empty
                        // flag. "Left" becomes "Right", and any other text becomes "Left".
                        if (txtCompDef.Text == "Left") { txtCompDef.Text = "Right"; }
                        else { txtCompDef.Text = "Left"; }
                    }
                }
                else
                {
                    // No catalogue entry matched, as for a file under Dwg Block. Roles follow the
                    // fixed block captions set in PopLabels: box 1 (Name) does nothing, and boxes
                    // 8 to 10 do nothing.
                    if (TextBoxNo == 1) { }
                    else if (TextBoxNo == 2)
                    {
                        // Box 2 is the insertion point, so it uses the existing-points picker, as
                        // an ExPoint flag would.
                        var frm = new frmKXExistingPoints(false);
                        frm.ShowDialog();
                        frm.Dispose();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.Point; }
                    }
                    else if (TextBoxNo == 3)
                    {
                        // Boxes 3 and 5 both use the X flag, and box 4 uses Y; boxes 6 and 7 below
                        // use dx and dy.
                        CQBVar.KX.ParameterFlag = "X";
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (TextBoxNo == 4)
                    {
                        CQBVar.KX.ParameterFlag = "Y";
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (TextBoxNo == 5)
                    {
                        CQBVar.KX.ParameterFlag = "X";
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (TextBoxNo == 6)
                    {
                        CQBVar.KX.ParameterFlag = "dx";
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                    else if (TextBoxNo == 7)
                    {
                        CQBVar.KX.ParameterFlag = "dy";
                        KXFunctions.ShowFrmCV();
                        if (!CQBVar.Misc.Cancel) { txtCompDef.Text = CQBVar.KX.ConVarName; }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Scans every entry and returns the name of the last one whose xNo equals xLineNo, since
        /// the loop never stops early. It returns "-" when there is no match or when an exception
        /// occurs.
        /// </summary>
        private static string GetLineName(List<KXLevel> mLevelNames, int xLineNo)
        {
            try
            {
                string xName = "-";
                for (int i = 0; i < mLevelNames.Count; i++)
                {
                    // Later matches overwrite earlier ones. For entries (5, "A") and (5, "B"), the
                    // result is "B".
                    if (mLevelNames[i].xNo == xLineNo) { xName = mLevelNames[i].xName; }
                }
                return xName;

            }
            catch (Exception) { return "-"; }
        }
    }
}
