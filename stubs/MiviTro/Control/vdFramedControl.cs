// Stand-in: the core of the CAD component is not in the commit. Its framed control: the drawing area
// (BaseControl), the command line and a status line; SetLayoutStyle shows or hides the parts this
// stand-in has and keeps the others' settings only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MiviTro.Professional.vdCommandLine;

namespace vdControls
{
    public partial class vdFramedControl : UserControl
    {
        /// <summary>The parts and arrangements of the control (several names stand for the same part).</summary>
        public enum LayoutStyle
        {
            None = 0, Menu = 1, ToolBar = 2, StatusBar = 3, CommandLine = 4, PropertyGrid = 5, LayoutTab = 6,
            ShowHorzScrollBar = 7, ShowVertScrollBar = 8, SysMenu = 9, NavigatorVisible = 10, dataVisible = 11, developerMenus = 12,
            publishVisible = 13, CommandPanelClosed = 14, MenuPanelClosed = 15, PropertyGridClosed = 16,
            Single = 17, TwoViewHorizontal = 18, ThreeRight = 19, ThreeViewHorizontal = 20, ThreeViewVertical = 21, FourViewHorizontal = 22,
            vdLayoutOpen = 23, vdLayoutSave = 24, vdLayoutStandard = 25,
            MenuBar = Menu, menuBar = Menu, ctlMenubar = Menu, standard_ToolBar = ToolBar, status_Bar = StatusBar, ctlStatusBar = StatusBar,
            CmdBar = CommandLine, commandLine = CommandLine, ctlCommandLine = CommandLine,
            PropertyEditor = PropertyGrid, PropertyWindow = PropertyGrid, ShowTabs = LayoutTab, modelLayoutTabs = LayoutTab
        }

        readonly vdBaseControl mBase = new vdBaseControl { Dock = DockStyle.Fill };
        readonly vdCommandLine mCommandLine = new vdCommandLine { Dock = DockStyle.Bottom };
        readonly StatusStrip mStatus = new StatusStrip();
        readonly Dictionary<LayoutStyle, bool> mStyles = new Dictionary<LayoutStyle, bool>();
        uint mHistoryLines = 3;

        public vdFramedControl()
        {
            mStatus.Items.Add(new ToolStripStatusLabel());
            Controls.Add(mBase);
            Controls.Add(mCommandLine);
            Controls.Add(mStatus);
            mCommandLine.SelectDocument(mBase.ActiveDocument);
            mBase.MouseMove += (s, e) =>
            {
                MiviTro.Professional.vdPrimaries.vdLayout l = mBase.ActiveDocument.ActiveLayOut;
                double px = l.ViewSize / Math.Max(1, mBase.ClientSize.Height);
                double x = l.ViewCenter.x + (e.X - mBase.ClientSize.Width / 2.0) * px, y = l.ViewCenter.y - (e.Y - mBase.ClientSize.Height / 2.0) * px;
                mStatus.Items[0].Text = DisplayPolarCoord ? Math.Sqrt(x * x + y * y).ToString("0.###") + "<" + (Math.Atan2(y, x) * 180 / Math.PI).ToString("0.##") : x.ToString("0.###") + ", " + y.ToString("0.###");
            };
        }

        /// <summary>The drawing area with the document.</summary>
        public vdBaseControl BaseControl { get { return mBase; } }
        public vdCommandLine CommandLine { get { return mCommandLine; } }

        /// <summary>Shows or hides a part; parts this stand-in does not have keep the setting only.</summary>
        public void SetLayoutStyle(LayoutStyle style, bool bvalue)
        {
            mStyles[style] = bvalue;
            if (style == LayoutStyle.CommandLine || style == LayoutStyle.CommandPanelClosed) mCommandLine.Visible = style == LayoutStyle.CommandLine ? bvalue : !bvalue;
            else if (style == LayoutStyle.StatusBar) mStatus.Visible = bvalue;
        }
        /// <summary>The same, with the second argument named as some callers name it.</summary>
        public void SetLayoutStyle(LayoutStyle style, bool bSave, bool unused = false) { SetLayoutStyle(style, bvalue: bSave); }
        public bool GetLayoutStyle(LayoutStyle style) { bool v; return mStyles.TryGetValue(style, out v) ? v : true; }

        /// <summary>Loads the menu file of the resources folder (no menu is shown by this stand-in).</summary>
        public bool LoadMenutxt { get; set; }
        bool mLoadCommands;
        /// <summary>Loads commands.txt of the application folder into the command line.</summary>
        public bool LoadCommandstxt
        {
            get { return mLoadCommands; }
            set
            {
                mLoadCommands = value;
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (value && File.Exists(Path.Combine(path, "commands.txt"))) mCommandLine.LoadCommands(path, "commands.txt");
            }
        }
        /// <summary>The number of history lines the command line shows.</summary>
        public uint HistoryLines
        {
            get { return mHistoryLines; }
            set { mHistoryLines = value; mCommandLine.Height = 24 + (int)Math.Min(20, value) * (mCommandLine.Font.Height + 2); }
        }
        public uint PropertyGridWidth { get; set; } = 300;
        /// <summary>Shows the cursor position as distance and angle instead of x, y.</summary>
        public bool DisplayPolarCoord { get; set; }
    }
}
