using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DaldaDex;
using Xunit;

namespace KX.Tests
{
    /// <summary>
    /// The forms were laid out at AutoScaleDimensions 7x15; under Mono's default font a font-scaled
    /// form shrinks while the controls in its split panels keep their places, and the bottom
    /// buttons fall outside their panels. Each button here must lie inside every parent up to the form.
    /// </summary>
    public class LayoutTests
    {
        const BindingFlags cAny = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        [Fact]
        public void BottomButtonsLieInsideTheirPanels()
        {
            xCheck("frmPrjSelKX", "btnExit", "btnSettingsSelect");
            xCheck("frmBD", "btnMainAdd", "btnMainDelete");
            xCheck("frmDwgSetUp", "btnExit", "btnDelete");
        }

        [Fact]
        public void DrawingRightClickMenuGoesWithItsForm()
        {
            Form xFrm = (Form)Activator.CreateInstance(typeof(KXEngine).Assembly.GetType("DaldaDex.frmBD"), cAny, null, new object[] { "" }, null);
            ContextMenuStrip xMenu = (ContextMenuStrip)xFrm.GetType().GetField("MSPopUpVD", cAny).GetValue(xFrm);
            xFrm.Dispose();
            Assert.True(xMenu.IsDisposed);
        }

        static void xCheck(string xForm, params string[] xButtons)
        {
            Type xType = typeof(KXEngine).Assembly.GetType("DaldaDex." + xForm);
            using (Form xFrm = (Form)Activator.CreateInstance(xType, cAny, null, new object[] { "" }, null))
            {
                foreach (string xName in xButtons)
                {
                    Control xBtn = (Control)xType.GetField(xName, cAny).GetValue(xFrm);
                    Rectangle xRect = xBtn.Bounds;
                    for (Control xParent = xBtn.Parent; xParent != null; xParent = xParent.Parent)
                    {
                        Assert.True(xParent.ClientRectangle.Contains(xRect), xForm + "." + xName + " " + xRect + " outside " + xParent.Name + " " + xParent.ClientRectangle);
                        if (xParent is Form) { break; }
                        xRect.Offset(xParent.Location);
                    }
                }
            }
        }
    }
}
