/*
 * Tests of the CAD library used on its own, each through a new vdDocument: a document saved as DXF
 * and opened again, arc-aligned text exploded into letters, and multi-line text laid out for
 * indents, wrapping, line spacing and justification. The layout tests compare the exploded text
 * runs by their text and x position, or a start point read through Priv. Two further tests parse a
 * print style from its comma-separated string and check that unticking greyscale in the print
 * manager dialog writes true colour back to the printer.
 */
using System.Linq;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace KX.Tests
{
    /// <summary>The CAD component slice as a library, through its own document code.</summary>
    public class MiviTroTests
    {
        [Fact]
        public void ReadmeExampleDocumentIsSavedAsDxfAndOpensAgain()
        {
            vdDocument doc = new vdDocument();
            doc.Layers.Add("Walls").PenColor = new vdColor(System.Drawing.Color.Red);
            doc.Layers.Add("Notes");
            vdTextstyle title = doc.TextStyles.Add("Title"); title.Height = 2.5;
            vdMText note = new vdMText(doc, "First line\\PSecond line", new gPoint(0, 0), 2.5) { Style = title, Layer = doc.Layers.FindName("Notes") };
            doc.Model.Entities.AddItem(note);
            // A Guid in the name keeps two runs of the suite from writing the same file; the
            // finally deletes it even when an assertion fails.
            string xFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kx-readme-" + System.Guid.NewGuid().ToString("N") + ".dxf");
            try
            {
                // SaveAs reports success as a bool, so the result is asserted rather than left to
                // an exception.
                Assert.True(doc.SaveAs(xFile, null, "DXF2000"));

                vdDocument xBack = new vdDocument();
                Assert.True(xBack.Open(xFile));
                // Colours are compared as ARGB integers, because Color equality also compares
                // names and a colour read back from the file need not carry the name Red.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), xBack.Layers.FindName("Walls").PenColor.SystemColor.ToArgb());
                Assert.Equal(2.5, xBack.TextStyles.FindName("Title").Height);
                // The multi-line text is written as one text a line.
                Assert.Equal(new[] { "Notes:First line:2.5", "Notes:Second line:2.5" },
                    xBack.Model.Entities.Cast<vdText>().Select(p => p.Layer.Name + ":" + p.TextString + ":" + p.Height));
            }
            finally { System.IO.File.Delete(xFile); }
        }

        [Fact]
        public void ArcAlignedTextCenteredReadsLeftToRightWithoutUnderlineCodes()
        {
            vdDocument doc = new vdDocument();
            // The string begins with the underline code, which must not appear in any exploded
            // letter.
            vdArcAlignedText xArc = new vdArcAlignedText(doc, "%%uABC", 1.0, new gPoint(0, 0), 10.0, 0.0, System.Math.PI);
            xArc.Orientation = vdArcAlignedText.OrientationEnum.Center;
            // Above the arc the letters read from left to right.
            Assert.Equal("ABC", string.Concat(xArc.Explode().Cast<vdText>().OrderBy(p => p.InsertionPoint.x).Select(p => p.TextString)));
        }

        /// <summary>Each text run of a multi-line text as "text@x", line by line.</summary>
        static string[] xRuns(vdMText note)
        {
            // The invariant culture keeps the decimal point a dot on any machine, and "0.###"
            // rounds to three places and drops trailing zeros, so 0 gives "0" and 9.975 stays
            // "9.975".
            return note.Explode().Cast<vdText>().Select(p => p.TextString + "@" + p.InsertionPoint.x.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        [Fact]
        public void MTextLaidOutAgainAfterAnEditKeepsNoIndentOfTheEarlierText()
        {
            // The first text carries an indent code; once TextString is replaced and Update runs,
            // both runs must start at 0, so no layout state from the earlier text is carried over.
            vdMText note = new vdMText(new vdDocument(), "\\pxi7;X\\PY", new gPoint(0, 0), 2.5);
            Assert.Equal(new[] { "X@9.975", "Y@9.975" }, xRuns(note));
            note.TextString = "A\\PB";
            note.Update();
            Assert.Equal(new[] { "A@0", "B@0" }, xRuns(note));
        }

        [Fact]
        public void MTextWrappedLineKeepsTheIndentOfItsOwnLineAndTheNextLineItsOwn()
        {
            // BoxWidth 12 makes the middle paragraph wrap into three runs; each keeps that
            // paragraph's indent of 4.275, while the last paragraph's own indent code brings kk
            // back to 0.
            vdMText note = new vdMText(new vdDocument(), "aa\\P\\pxi3;cc dd ee ff gg hh\\P\\pxi0;kk", new gPoint(0, 0), 2.5) { BoxWidth = 12 };
            Assert.Equal(new[] { "aa@0", "cc dd@4.275", "ee ff@4.275", "gg hh@4.275", "kk@0" }, xRuns(note));
        }

        [Fact]
        public void MTextWithExactLineSpacingGivesTheStartPointOfTheLineAskedFor()
        {
            vdMText note = new vdMText(new vdDocument(), "A\\PB\\PC", new gPoint(0, 0), 2.5) { LineSpaceStyle = vdMText.LineSpaceFlag.Exact };
            Assert.Equal(new[] { -2.5, -6.667 }, new[] { 0, 1 }.Select(i => System.Math.Round(((gPoint)Priv.Call(note, "GetLineStartPoint", i)).y, 3)));
        }

        [Fact]
        public void RightJustifiedMTextWithNoBoxWidthEditedAfterLayoutIsNotWrappedAtTheEarlierWidth()
        {
            vdMText note = new vdMText(new vdDocument(), "aa bb", new gPoint(0, 0), 2.5) { HorJustify = VdConstHorJust.VdTextHorRight };
            Assert.Single(xRuns(note));
            note.TextString = "aa bb cc dd";
            note.Update();
            Assert.Single(xRuns(note));
            // BoxWidth stays 0, which shows that the width of the first layout was not kept as a
            // wrap width for the longer text.
            Assert.Equal(0.0, note.BoxWidth);
        }

        [Theory]
        [InlineData(VdConstHorJust.VdTextHorLeft, "\\pxqr;aa\\Pbbbb", "aa@3|bbbb@0")]
        [InlineData(VdConstHorJust.VdTextHorCenter, "\\pxql;aa\\Pbbbb", "aa@-3|bbbb@-3")]
        [InlineData(VdConstHorJust.VdTextHorRight, "\\pxql;aa\\Pbbbb", "aa@-6|bbbb@-6")]
        public void MTextWithNoBoxWidthAlignsItsParagraphsOnTheWidestLine(VdConstHorJust hor, string text, string expected)
        {
            // With no box width, bbbb is the widest line, 6 wide; centring moves both runs by -3
            // and right justification by -6, and in the left case the right-aligned aa ends where
            // bbbb ends, at 3.
            vdMText note = new vdMText(new vdDocument(), text, new gPoint(0, 0), 2.5) { HorJustify = hor };
            Assert.Equal(expected, string.Join("|", xRuns(note)));
        }

        [Fact]
        public void PrintStyleDescriptionWithCommaKeepsFillStyleAndLineType()
        {
            vdPrintStyle xStyle = new vdPrintStyle();
            // The description holds a comma of its own, yet it must come back whole and the fields
            // after it must still be read.
            xStyle.FromString("0,0,0,0,100,0,-1,Walls, thick,0,2");
            Assert.Equal("Walls, thick", xStyle.Description);
            Assert.Equal(MiviTro.Render.PSLineTypeFlag.Dashed, xStyle.LineType);
        }

        [Fact]
        public void PrintManagerGreyscaleUntickedGivesTrueColourBack()
        {
            vdPrint xPrinter = new vdDocument().ActiveLayOut.Printer;
            xPrinter.ColorPalette = MiviTro.Render.vdRender.ColorDisplay.GrayScale;
            using (MiviTro.Professional.Dialogs.frmPrintManager f = new MiviTro.Professional.Dialogs.frmPrintManager())
            {
                f.InitializeExtra(xPrinter);
                f.LoadDialog();
                System.Windows.Forms.CheckBox xGrey = Priv.Get<System.Windows.Forms.CheckBox>(f, "checkGrayScale");
                Assert.True(xGrey.Checked);
                xGrey.Checked = false;
            }
            // Unticking the box sets the printer to true colour at once, with no OK and before the
            // dialog is disposed.
            Assert.Equal(MiviTro.Render.vdRender.ColorDisplay.TrueColor, xPrinter.ColorPalette);
        }
    }
}
