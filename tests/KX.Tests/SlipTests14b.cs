using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DrareRel;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// Issue 14, item 3: frmParameters' Range Based Data tab, its Interpolate and Read File buttons.
    /// </summary>
    public class SlipTests14b : IDisposable
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        // Other classes expect to start with no chainages.
        public void Dispose() { KXChainages.Clear(); }

        static T xGet<T>(object xObj, string xName) { return (T)xObj.GetType().GetField(xName, cAny).GetValue(xObj); }

        static void xRun(Form xFrm, string xHandler) { xFrm.GetType().GetMethod(xHandler, cAny).Invoke(xFrm, new object[] { xFrm, EventArgs.Empty }); }

        [Fact]
        public void RangeTabInterpolatesTheSelectedParameterAndReadFileIsWired()
        {
            using (TestProject xPrj = new TestProject())
            using (frmParameters xFrm = new frmParameters("Declare"))
            {
                KXParamChValues.Clear();
                KXParamRangeValues.Clear();
                KXChainages.Clear();
                KXChainages.AddRange1(new List<double> { 0, 10, 20 });
                KXParameters.CreateIfReqd("W", "Variable", 103, 7);
                xRun(xFrm, "frmParameters_Load");
                xFrm.GetType().GetMethod("PopForTabVRange", cAny).Invoke(xFrm, null);
                string xID = KXParameters.GetByName("W").GroupNo.ToString();

                // The user picks W (its node reads " W (7 )"), types a range, saves and interpolates.
                TreeView TV = xGet<TreeView>(xFrm, "TVRangeParam");
                TV.SelectedNode = TV.Nodes.Find(xID, true)[0];
                Worksheet xWS = xGet<SpreadsheetControl>(xFrm, "SpShRBD").Document.Worksheets.ActiveWorksheet;
                xWS.Rows[1][0].Value = 0; xWS.Rows[1][1].Value = 20; xWS.Rows[1][2].Value = 4; xWS.Rows[1][3].Value = 8;
                xRun(xFrm, "btnRangeSaveV_Click");
                xRun(xFrm, "btnRangeInterpolate_Click");
                Assert.True(KXParamChValues.GetValue("W", 10, out double xW));
                Assert.Equal(6, xW);

                // Read File opens the range file dialog through MSRangeReadFromFile_Click.
                Button btn = xGet<Button>(xFrm, "btnRangeReadFile");
                EventHandlerList xEvents = (EventHandlerList)typeof(Component).GetProperty("Events", cAny).GetValue(btn);
                object xKey = (typeof(Control).GetField("ClickEvent", cAny) ?? typeof(Control).GetField("EventClick", cAny)).GetValue(null);
                Assert.Equal("MSRangeReadFromFile_Click", xEvents[xKey]?.Method.Name);
            }
        }
    }
}
