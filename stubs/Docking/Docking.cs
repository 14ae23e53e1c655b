// Stand-in for the docking library WeifenLuo.WinFormsUI.Docking on this Linux build: the served
// DockPanelSuite holds no theme and draws nothing under Mono. Only the members the program calls:
// a document becomes an MDI child of the main window, side panes are tabs docked inside that window.
using System;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DockState { Unknown, Float, DockTop, DockLeft, DockBottom, DockRight, Document, Hidden }

    [Flags]
    public enum DockAreas { Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32 }

    /// <summary>
    /// 停靠面板：放在主窗体上，主窗体是 MDI 容器；停靠在一边的窗体按边各成一组选项卡
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly System.Collections.Generic.Dictionary<DockStyle, TabControl> areas = new System.Collections.Generic.Dictionary<DockStyle, TabControl>();

        public DockPanel()
        {
            Size = new System.Drawing.Size(0, 0);
        }

        internal void Dock(DockContent content, DockStyle side)
        {
            if (!areas.TryGetValue(side, out TabControl area))
            {
                area = new TabControl { Dock = side, Width = 260, Height = 200, Visible = false };
                // 焦点进出停靠区时，当前选项卡上的窗体得到 Enter/Leave（Mono 不给嵌套的窗体这两个事件）
                TabControl tabs = area;
                area.Enter += delegate { (tabs.SelectedTab?.Controls[0] as DockContent)?.Activate(true); };
                area.Leave += delegate { (tabs.SelectedTab?.Controls[0] as DockContent)?.Activate(false); };
                FindForm().Controls.Add(area);
                areas[side] = area;
            }
            // 主窗体关闭时，停靠在它里面的窗体也关闭
            FindForm().FormClosed += delegate { content.Close(); };
            TabPage page = new TabPage(content.Text);
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            area.TabPages.Add(page);
            content.ShownChanged = delegate
            {
                bool shown = false;
                foreach (TabPage p in area.TabPages)
                    shown |= p.Controls.Count > 0 && ((DockContent)p.Controls[0]).isShown;
                area.Visible = shown;
            };
        }
    }

    /// <summary>
    /// 可停靠的窗体
    /// </summary>
    public class DockContent : Form
    {
        private DockState dockState = DockState.Unknown;

        /// <summary>
        /// These are only stored here and nothing reads them; DockPanelSuite uses them to limit
        /// where content docks and to show the close button.
        /// </summary>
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

        /// <summary>
        /// 停靠在一边时：窗体自己是否显示（选项卡区域隐藏时 Visible 总是 false）
        /// </summary>
        internal bool isShown;
        internal Action ShownChanged;

        internal void Activate(bool entered)
        {
            if (entered) OnEnter(EventArgs.Empty);
            else OnLeave(EventArgs.Empty);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            isShown = value;
            ShownChanged?.Invoke();
        }

        public void Show(DockPanel dockPanel, DockState state)
        {
            if (state == DockState.Document)
            {
                MdiParent = dockPanel.FindForm();
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Float and Hidden also dock on the right here; DockPanelSuite floats or hides the
                // content instead.
                dockPanel.Dock(this, state == DockState.DockLeft ? DockStyle.Left : state == DockState.DockTop ? DockStyle.Top
                    : state == DockState.DockBottom ? DockStyle.Bottom : DockStyle.Right);
            }
            DockState = state;
            Show();
        }
    }
}
