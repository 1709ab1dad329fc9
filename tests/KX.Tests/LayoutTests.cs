using System.Drawing;
using System.Windows.Forms;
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
        [Fact]
        public void BottomButtonsLieInsideTheirPanels()
        {
            xCheck("frmPrjSelKX", "btnExit", "btnSettingsSelect");
            xCheck("frmBD", "btnMainAdd", "btnMainDelete");
            xCheck("frmDwgSetUp", "btnExit", "btnDelete");
        }

        static void xCheck(string xForm, params string[] xButtons)
        {
            using (Form xFrm = (Form)Priv.New("DaldaDex." + xForm, ""))
            {
                foreach (string xName in xButtons)
                {
                    Control xBtn = Priv.Get<Control>(xFrm, xName);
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
