/*
 * Builds the railway master cross-section templates from the user's parameter grid.
 * ParamRefreshGrid fills the grid with parameter names and defaults, GetParamDefaultValues
 * restores them, and Define saves the grid and rebuilds four templates, fill and cut for each
 * side. The geometry is handed to KXMTRoadNoMed and KXBuildDefs as rows of named points and lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Master template of a railway formation, fill and cut types per side: formation at FL
    /// sloping FormSlope to its edge FormW out; ballast BallastTk deep from the track centre
    /// (the centre line, or HalfTrackSpacing out for double track) BallastTopW out and down its
    /// slope; blanket and subgrade parallel below the formation; side slope to the ground.
    /// </summary>
    public static class KXMTRailWays
    {
        public static void ParamRefreshGrid(DataGridView DGV)
        {
            // Each row holds a parameter name, a code and its default value; Define's point rows
            // refer to these names.
            KXMTRoadNoMed.xGrid(DGV, new List<string[]> {
                new[] { "FL", "102", "100" }, new[] { "FormW", "103", "3.425" }, new[] { "FormSlope", "105", "0.033" }, new[] { "HalfTrackSpacing", "103", "2.65" },
                new[] { "BallastTk", "104", "0.35" }, new[] { "BallastTopW", "103", "2.1" }, new[] { "BallastSlope", "105", "0.667" },
                new[] { "BlanketTk", "104", "0.6" }, new[] { "SGTk", "104", "1" }, new[] { "EmbSlope", "105", "0.5" }, new[] { "CutSlope", "105", "1" } });
        }

        public static void GetParamDefaultValues(DataGridView DGV)
        {
            KXMTRoadNoMed.xGetDefaults(DGV);
        }

        public static void Define(DataGridView DGV, RadioButton rdoSingleTrack)
        {
            try
            {
                // Parameters are saved before anything is deleted, so when saving fails the
                // existing templates stay untouched.
                if (!KXMTRoadNoMed.xSaveParams(DGV)) { return; }
                List<short> xFillTypes = new List<short>();
                // Fill comes first, then cut, each for the right and then the left side, giving
                // four types named like New-Fill-R.
                foreach (bool xFill in new[] { true, false })
                {
                    foreach (string xSide in new[] { "R", "L" })
                    {
                        short xNo = KXMTRoadNoMed.xType("New" + (xFill ? "-Fill-" : "-Cut-") + xSide);
                        // The old definitions of this type number are deleted first, so running
                        // Define again replaces a template instead of adding to it.
                        KXBuildDefs.DeleteByType(xNo);
                        // Every point after CL names an earlier point as its reference, so a row
                        // must stay below the point it refers to. For single track the track
                        // centre TC sits on the centre line; for double track it lies
                        // HalfTrackSpacing out.
                        List<string[]> xPoints = new List<string[]> {
                            new[] { "CL-{s}", "X-Y", "", "0", "FL", "1", "1" },
                            new[] { "F1-{s}", "dx-Sl", "CL-{s}", "FormW", "FormSlope", "{m}", "1", "Down" },
                            rdoSingleTrack.Checked ? new[] { "TC-{s}", "X-Y", "", "0", "FL", "1", "1" } : new[] { "TC-{s}", "X-Y", "", "HalfTrackSpacing", "FL", "{m}", "1" },
                            new[] { "BT0-{s}", "dx-dy", "TC-{s}", "0", "BallastTk", "1", "1" },
                            new[] { "BT1-{s}", "dx-dy", "BT0-{s}", "BallastTopW", "0", "{m}", "1" },
                            new[] { "BT2-{s}", "dy-Sl", "BT1-{s}", "BallastTk", "BallastSlope", "-1", "1", "{d}" },
                            new[] { "BL-CL-{s}", "dx-dy", "CL-{s}", "0", "BlanketTk", "1", "-1" },
                            new[] { "BL-F1-{s}", "dx-dy", "F1-{s}", "0", "BlanketTk", "1", "-1" },
                            new[] { "SG-CL-{s}", "dx-dy", "BL-CL-{s}", "0", "SGTk", "1", "-1" },
                            new[] { "SG-F1-{s}", "dx-dy", "BL-F1-{s}", "0", "SGTk", "1", "-1" },
                            new[] { "Toe-{s}", "Toe", "F1-{s}", "102101", xFill ? "{dd}" : "{du}", xFill ? "EmbSlope" : "CutSlope", "0", "RefPoint", "0", "0", "1" } };
                        List<string[]> xLines = new List<string[]> {
                            new[] { "Ballast-{s}", "BT0-{s}", "BT1-{s}", "BT2-{s}" },
                            new[] { "Formation-{s}", "CL-{s}", "F1-{s}" },
                            new[] { "Blanket-{s}", "BL-CL-{s}", "BL-F1-{s}" },
                            new[] { "SG-{s}", "SG-CL-{s}", "SG-F1-{s}" },
                            new[] { "Side-{s}", "F1-{s}", "Toe-{s}" } };
                        KXMTRoadNoMed.xBuild(xNo, xSide, xPoints, xLines);
                        if (xFill) { xFillTypes.Add(xNo); }
                    }
                }
                // Only the two fill type numbers are passed on, and only after all four templates
                // are built.
                KXMTRoadNoMed.xAssign(xFillTypes.ToArray());
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
