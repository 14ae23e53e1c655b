// Stand-in for the docking library WeifenLuo.WinFormsUI.Docking on this Linux build: the served
// DockPanelSuite holds no theme and draws nothing under Mono. Only the members the program calls:
// a document becomes an MDI child of the main window, a side pane is docked inside that window.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DockState { Unknown, Float, DockTop, DockLeft, DockBottom, DockRight, Document, Hidden }

    [Flags]
    public enum DockAreas { Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32 }

    /// <summary>
    /// 停靠面板：放在主窗体上，主窗体是 MDI 容器
    /// </summary>
    public class DockPanel : Panel
    {
        public DockPanel()
        {
            Size = new System.Drawing.Size(0, 0);
        }
    }

    /// <summary>
    /// 可停靠的窗体
    /// </summary>
    public class DockContent : Form
    {
        private DockState dockState = DockState.Unknown;

        public DockAreas DockAreas { get; set; } = DockAreas.Document;
        public bool CloseButton { get; set; } = true;
        public bool CloseButtonVisible { get; set; } = true;

        public DockState DockState
        {
            get { return dockState; }
            set
            {
                dockState = value;
                DockStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler DockStateChanged;

        public void Show(DockPanel dockPanel, DockState state)
        {
            Form main = dockPanel.FindForm();
            if (state == DockState.Document)
            {
                MdiParent = main;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = state == DockState.DockLeft ? DockStyle.Left : state == DockState.DockTop ? DockStyle.Top
                    : state == DockState.DockBottom ? DockStyle.Bottom : DockStyle.Right;
                main.Controls.Add(this);
            }
            DockState = state;
            Show();
        }
    }
}
