// Stand-in for Telerik UI for WinForms: RadDock, its tab strips and dock windows, DocumentManager and the ContextMenuService.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The tab header of a TabPanel: its text, image and preview (italic) state.</summary>
    public partial class TabStripItem : RadPageViewItem
    {
        internal TabStripItem(Docking.TabPanel panel)
        {
            Panel = panel;
            TextChanged += delegate { Panel.Parent?.Invalidate(); };
        }

        internal Docking.TabPanel Panel { get; private set; }
    }
}

namespace Telerik.WinControls.UI.Docking
{
    /// <summary>A page of a TabStripPanel; its header is TabStripItem.</summary>
    public partial class TabPanel : Panel
    {
        public TabPanel()
        {
            TabStripItem = new TabStripItem(this);
        }

        public TabStripItem TabStripItem { get; private set; }

        /// <summary>The text, shown in the tab header too.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; TabStripItem.Text = value ?? string.Empty; }
        }
    }

    /// <summary>The pages of a TabStripPanel, by index or by name.</summary>
    public partial class TabPanelCollection : IEnumerable<TabPanel>
    {
        private readonly TabStripPanel owner;

        internal TabPanelCollection(TabStripPanel owner) { this.owner = owner; }

        private List<TabPanel> Items { get { return owner.Controls.OfType<TabPanel>().ToList(); } }

        public int Count { get { return Items.Count; } }

        public TabPanel this[int index] { get { return Items[index]; } }

        /// <summary>The page with the given name, or null.</summary>
        public TabPanel this[string name] { get { return Items.FirstOrDefault(p => p.Name == name); } }

        public int IndexOf(TabPanel panel) { return Items.IndexOf(panel); }

        public IEnumerator<TabPanel> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// A split panel that shows its TabPanels as tabs: a header row with one tab per page, and
    /// the selected page below it.
    /// </summary>
    public partial class TabStripPanel : SplitPanel
    {
        protected const int HeaderHeight = 24;
        private const int CloseGlyph = 14;
        private readonly List<KeyValuePair<Rectangle, TabPanel>> tabs = new List<KeyValuePair<Rectangle, TabPanel>>();
        private TabPanel selectedTab;

        public TabStripPanel()
        {
            TabPanels = new TabPanelCollection(this);
            Padding = new Padding(0, HeaderHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public TabPanelCollection TabPanels { get; private set; }

        /// <summary>The page shown.</summary>
        public TabPanel SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value != null && value.Parent != this) return;
                selectedTab = value;
                foreach (TabPanel panel in TabPanels)
                    if (panel != value) panel.Visible = false;
                if (value != null) value.Visible = true;
                Invalidate();
            }
        }

        public int SelectedIndex
        {
            get { return selectedTab == null ? -1 : TabPanels.IndexOf(selectedTab); }
            set { SelectedTab = value >= 0 && value < TabPanels.Count ? TabPanels[value] : null; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TabPanel panel = e.Control as TabPanel;
            if (panel == null) return;
            panel.Dock = DockStyle.Fill;
            if (selectedTab == null) SelectedTab = panel;
            else panel.Visible = false;
            Invalidate();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == selectedTab)
            {
                selectedTab = null;
                if (TabPanels.Count > 0) SelectedTab = TabPanels[TabPanels.Count - 1];
            }
            Invalidate();
        }

        private bool HasCloseButton(TabPanel panel)
        {
            DocumentWindow doc = panel as DocumentWindow;
            return doc != null && (doc.DocumentButtons & DocumentStripButtons.Close) != 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            tabs.Clear();
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
            int x = 2;
            using (Pen border = new Pen(SystemColors.ControlDark))
            {
                foreach (TabPanel panel in TabPanels)
                {
                    TabStripItem item = panel.TabStripItem;
                    Font font = item.IsPreview ? new Font(Font, FontStyle.Italic) : Font;
                    int w = TextRenderer.MeasureText(g, item.Text, font).Width + 12
                            + (item.Image != null ? 20 : 0) + (HasCloseButton(panel) ? CloseGlyph + 4 : 0);
                    Rectangle r = new Rectangle(x, 2, w, HeaderHeight - 2);
                    tabs.Add(new KeyValuePair<Rectangle, TabPanel>(r, panel));
                    if (panel == selectedTab) g.FillRectangle(SystemBrushes.Window, r);
                    g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
                    int tx = r.X + 6;
                    if (item.Image != null) { g.DrawImage(item.Image, tx, r.Y + (r.Height - 16) / 2, 16, 16); tx += 20; }
                    TextRenderer.DrawText(g, item.Text, font, new Rectangle(tx, r.Y, r.Right - tx, r.Height), ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
                    if (HasCloseButton(panel))
                        TextRenderer.DrawText(g, "\u00D7", Font, CloseRect(r), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    if (font != Font) font.Dispose();
                    x = r.Right + 2;
                }
                g.DrawLine(border, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            }
        }

        private static Rectangle CloseRect(Rectangle tab)
        {
            return new Rectangle(tab.Right - CloseGlyph - 3, tab.Y + (tab.Height - CloseGlyph) / 2, CloseGlyph, CloseGlyph);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            foreach (KeyValuePair<Rectangle, TabPanel> tab in tabs)
            {
                if (!tab.Key.Contains(e.Location)) continue;
                if (e.Button == MouseButtons.Left && HasCloseButton(tab.Value) && CloseRect(tab.Key).Contains(e.Location))
                    OnTabCloseRequested(tab.Value);
                else if (e.Button == MouseButtons.Middle && HasCloseButton(tab.Value))
                    OnTabCloseRequested(tab.Value);
                else if (e.Button == MouseButtons.Right)
                    OnTabContextMenu(tab.Value, PointToScreen(e.Location));
                else if (e.Button == MouseButtons.Left)
                    OnTabClicked(tab.Value);
                return;
            }
        }

        protected virtual void OnTabClicked(TabPanel panel) { SelectedTab = panel; }
        protected virtual void OnTabCloseRequested(TabPanel panel) { }
        protected virtual void OnTabContextMenu(TabPanel panel, Point screenLocation) { }
    }

    /// <summary>A tab strip of a RadDock: clicks activate, close and open the menu of its windows.</summary>
    public partial class DockTabStrip : TabStripPanel
    {
        /// <summary>The dock the strip is in.</summary>
        public RadDock DockManager
        {
            get
            {
                for (Control c = Parent; c != null; c = c.Parent)
                    if (c is RadDock dock) return dock;
                return null;
            }
        }

        /// <summary>The window shown in the strip.</summary>
        public DockWindow ActiveWindow { get { return SelectedTab as DockWindow; } }

        protected override void OnTabClicked(TabPanel panel)
        {
            RadDock dock = DockManager;
            if (dock != null && panel is DockWindow window) dock.ActivateWindow(window);
            else base.OnTabClicked(panel);
        }

        protected override void OnTabCloseRequested(TabPanel panel)
        {
            RadDock dock = DockManager;
            if (dock != null && panel is DockWindow window) dock.CloseWindow(window);
        }

        protected override void OnTabContextMenu(TabPanel panel, Point screenLocation)
        {
            RadDock dock = DockManager;
            if (dock != null && panel is DockWindow window)
            {
                dock.ActivateWindow(window);
                dock.GetService<ContextMenuService>().DisplayContextMenu(window, screenLocation);
            }
        }
    }

    /// <summary>The tab strip of documents.</summary>
    public partial class DocumentTabStrip : DockTabStrip
    {
    }

    /// <summary>The tab strip of tool windows.</summary>
    public partial class ToolTabStrip : DockTabStrip
    {
    }

    /// <summary>A window hosted by a RadDock as a tab of one of its strips.</summary>
    public partial class DockWindow : TabPanel
    {
        internal DockTabStrip lastStrip;

        /// <summary>The strip that shows the window now (null while it is hidden).</summary>
        public DockTabStrip DockTabStrip { get { return Parent as DockTabStrip; } }

        /// <summary>The dock that manages the window.</summary>
        public RadDock DockManager { get; internal set; }

        /// <summary>What closing the window does: Close disposes it, Hide keeps it for a later Show.</summary>
        public DockWindowCloseAction CloseAction { get; set; } = DockWindowCloseAction.Close;

        /// <summary>The buttons of the window's document tab.</summary>
        public DocumentStripButtons DocumentButtons { get; set; } = DocumentStripButtons.Close;

        /// <summary>Closes the window through its dock (DockWindowClosing may cancel it).</summary>
        public void Close()
        {
            if (DockManager != null) DockManager.CloseWindow(this);
            else Dispose();
        }

        /// <summary>Shows the window as the active tab of its strip (a hidden window comes back).</summary>
        public new void Show()
        {
            if (DockManager != null) DockManager.ActivateWindow(this);
            else base.Show();
        }

        /// <summary>Brings the window's tab to the front and makes it the active window.</summary>
        public new void BringToFront()
        {
            Show();
            base.BringToFront();
        }

        /// <summary>Activates the window (as Show does).</summary>
        public new void Select()
        {
            Show();
            base.Select();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (DockManager != null && DockManager.ActiveWindow != this) DockManager.ActivateWindow(this);
        }
    }

    /// <summary>A document window: a tab of the document strip.</summary>
    public partial class DocumentWindow : DockWindow
    {
        public DocumentWindow() { }
        public DocumentWindow(string text) { Text = text; }
    }

    /// <summary>A tool window: a tab of a tool strip. Closing hides it.</summary>
    public partial class ToolWindow : DockWindow
    {
        public ToolWindow()
        {
            CloseAction = DockWindowCloseAction.Hide;
            DocumentButtons = DocumentStripButtons.None;
        }

        public ToolWindow(string text) : this() { Text = text; }
    }

    /// <summary>The split container that holds the document strips.</summary>
    public partial class DocumentContainer : RadSplitContainer
    {
    }

    /// <summary>The windows of a dock, hidden ones included.</summary>
    public partial class DockWindowCollection : IEnumerable<DockWindow>
    {
        private readonly RadDock owner;

        internal DockWindowCollection(RadDock owner) { this.owner = owner; }

        private List<DockWindow> Items { get { return owner.RegisteredWindows(); } }

        public int Count { get { return Items.Count; } }

        public DockWindow this[int index] { get { return Items[index]; } }

        /// <summary>The window with the given name, or null.</summary>
        public DockWindow this[string name] { get { return Items.FirstOrDefault(w => w.Name == name); } }

        /// <summary>The document windows.</summary>
        public DockWindow[] DocumentWindows { get { return Items.Where(w => w is DocumentWindow).ToArray(); } }

        /// <summary>The tool windows.</summary>
        public DockWindow[] ToolWindows { get { return Items.Where(w => w is ToolWindow).ToArray(); } }

        public IEnumerator<DockWindow> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Knows the active document of a dock.</summary>
    public partial class DocumentManager
    {
        private readonly RadDock owner;
        private DockWindow activeDocument;

        internal DocumentManager(RadDock owner) { this.owner = owner; }

        /// <summary>The document window last activated that is still shown, or null.</summary>
        public DockWindow ActiveDocument
        {
            get
            {
                if (activeDocument != null && (activeDocument.IsDisposed || activeDocument.DockTabStrip == null))
                    activeDocument = owner.DockWindows.DocumentWindows.FirstOrDefault(w => w.DockTabStrip != null && w.DockTabStrip.SelectedTab == w);
                return activeDocument;
            }
        }

        internal void SetActive(DockWindow window) { activeDocument = window; }
    }

    public partial class DockWindowEventArgs : EventArgs
    {
        public DockWindowEventArgs(DockWindow dockWindow) { DockWindow = dockWindow; }
        public DockWindow DockWindow { get; private set; }
    }

    public partial class DockWindowCancelEventArgs : CancelEventArgs
    {
        public DockWindowCancelEventArgs(DockWindow newWindow) : this(null, newWindow) { }
        public DockWindowCancelEventArgs(DockWindow oldWindow, DockWindow newWindow) { OldWindow = oldWindow; NewWindow = newWindow; }

        public DockWindow OldWindow { get; private set; }
        /// <summary>The window concerned (for DockWindowClosing, the window to close).</summary>
        public DockWindow NewWindow { get; private set; }
    }

    /// <summary>Where DockWindow puts a tool window.</summary>
    public enum DockPosition { Left, Top, Right, Bottom, Fill }

    public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);
    public delegate void DockWindowCancelEventHandler(object sender, DockWindowCancelEventArgs e);

    /// <summary>
    /// Hosts dock windows in tab strips: tool windows where the designer put them, documents in the
    /// document strip of MainDocumentContainer. Windows are added, activated and closed through
    /// it, which raises DockWindowAdded, ActiveWindowChanged and DockWindowClosing/Closed.
    /// </summary>
    public partial class RadDock : RadSplitContainer
    {
        private readonly List<DockWindow> windows = new List<DockWindow>();
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private DocumentContainer mainDocumentContainer;
        private DockWindow activeWindow;
        private bool scanning;

        public RadDock()
        {
            DockWindows = new DockWindowCollection(this);
            DocumentManager = new DocumentManager(this);
            services[typeof(ContextMenuService)] = new ContextMenuService(this);
        }

        public DockWindowCollection DockWindows { get; private set; }

        public DocumentManager DocumentManager { get; private set; }

        /// <summary>The container that holds the document strip (made on first use); it fills the room the tool strips leave.</summary>
        public DocumentContainer MainDocumentContainer
        {
            get { return mainDocumentContainer; }
            set
            {
                mainDocumentContainer = value;
                if (value != null && value.Parent == null)
                {
                    value.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                    Controls.Add(value);
                }
            }
        }

        /// <summary>
        /// Docks a tool window in a new tool strip at one side of everything docked so far (the
        /// strip gets a fixed size, the rest keeps the remaining room).
        /// </summary>
        public void DockWindow(DockWindow dockWindow, DockPosition position)
        {
            if (dockWindow == null) throw new ArgumentNullException("dockWindow");
            if (position == DockPosition.Fill) { AddDocument(dockWindow); return; }
            if (mainDocumentContainer == null) MainDocumentContainer = new DocumentContainer();
            ToolTabStrip strip = new ToolTabStrip();
            bool sideBySide = position == DockPosition.Left || position == DockPosition.Right;
            strip.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            strip.SizeInfo.AbsoluteSize = sideBySide ? new Size(250, 0) : new Size(0, 200);
            // panels side by side need vertical splitters; stacked panels horizontal ones
            Orientation wanted = sideBySide ? Orientation.Vertical : Orientation.Horizontal;
            List<Control> docked = Controls.Cast<Control>().ToList();
            if (docked.Count > 1 && Orientation != wanted)
            {
                // what is docked so far moves into one nested container, the new strip goes beside it
                RadSplitContainer rest = new RadSplitContainer();
                rest.Orientation = Orientation;
                rest.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                SuspendLayout();
                foreach (Control c in docked) rest.Controls.Add(c);
                Controls.Add(rest);
                ResumeLayout(false);
            }
            Orientation = wanted;
            Controls.Add(strip);
            if (position == DockPosition.Left || position == DockPosition.Top) Controls.SetChildIndex(strip, 0);
            strip.Controls.Add(dockWindow);
            Register(dockWindow);
            dockWindow.lastStrip = strip;
            PerformLayout();
        }

        /// <summary>The active window; setting it activates the window.</summary>
        public DockWindow ActiveWindow
        {
            get { return activeWindow; }
            set { if (value != null) ActivateWindow(value); }
        }

        public event DockWindowEventHandler DockWindowAdded;
        public event DockWindowCancelEventHandler DockWindowClosing;
        public event DockWindowEventHandler DockWindowClosed;
        public event DockWindowCancelEventHandler ActiveWindowChanging;
        public event DockWindowEventHandler ActiveWindowChanged;

        /// <summary>A service of the dock, e.g. ContextMenuService.</summary>
        public T GetService<T>() where T : class
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(true); }

        /// <summary>Adds a window to the document strip and activates it.</summary>
        public void AddDocument(DockWindow dockWindow)
        {
            if (dockWindow == null) throw new ArgumentNullException("dockWindow");
            DockTabStrip strip = DocumentStrip();
            Register(dockWindow);
            if (dockWindow.Parent != strip) strip.Controls.Add(dockWindow);
            dockWindow.lastStrip = strip;
            ActivateWindow(dockWindow);
        }

        /// <summary>Shows the window as the selected tab of its strip and makes it the active window.</summary>
        public void ActivateWindow(DockWindow dockWindow)
        {
            if (dockWindow == null || dockWindow.IsDisposed) return;
            Register(dockWindow);
            if (dockWindow.DockTabStrip == null)
            {
                // a hidden window comes back where it was
                DockTabStrip strip = dockWindow.lastStrip != null && !dockWindow.lastStrip.IsDisposed
                    ? dockWindow.lastStrip : DocumentStrip();
                strip.Controls.Add(dockWindow);
                dockWindow.lastStrip = strip;
            }
            dockWindow.DockTabStrip.SelectedTab = dockWindow;
            if (dockWindow.DockTabStrip is DocumentTabStrip) DocumentManager.SetActive(dockWindow);
            if (activeWindow == dockWindow) return;
            DockWindowCancelEventArgs changing = new DockWindowCancelEventArgs(activeWindow, dockWindow);
            ActiveWindowChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            activeWindow = dockWindow;
            ActiveWindowChanged?.Invoke(this, new DockWindowEventArgs(dockWindow));
        }

        /// <summary>
        /// Closes the window unless DockWindowClosing cancels: it leaves its strip and, unless its
        /// CloseAction is Hide, the dock too and is disposed. DockWindowClosed follows.
        /// </summary>
        public void CloseWindow(DockWindow dockWindow)
        {
            if (dockWindow == null || dockWindow.IsDisposed) return;
            DockWindowCancelEventArgs closing = new DockWindowCancelEventArgs(dockWindow);
            DockWindowClosing?.Invoke(this, closing);
            if (closing.Cancel) return;
            DockTabStrip strip = dockWindow.DockTabStrip;
            if (strip != null)
            {
                dockWindow.lastStrip = strip;
                strip.Controls.Remove(dockWindow);
            }
            bool hide = dockWindow.CloseAction == DockWindowCloseAction.Hide;
            if (!hide)
            {
                windows.Remove(dockWindow);
                dockWindow.DockManager = null;
            }
            DockWindowClosed?.Invoke(this, new DockWindowEventArgs(dockWindow));
            if (!hide) dockWindow.Dispose();
            if (activeWindow == dockWindow)
            {
                activeWindow = null;
                DockWindow next = strip != null ? strip.ActiveWindow : null;
                if (next == null) next = DocumentManager.ActiveDocument;
                if (next != null) ActivateWindow(next);
            }
        }

        /// <summary>Closes every document window (each may be kept by DockWindowClosing).</summary>
        public void CloseAllWindows()
        {
            foreach (DockWindow w in DockWindows.DocumentWindows) CloseWindow(w);
        }

        private DockTabStrip DocumentStrip()
        {
            if (mainDocumentContainer == null)
            {
                mainDocumentContainer = new DocumentContainer();
                mainDocumentContainer.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                Controls.Add(mainDocumentContainer);
            }
            DocumentTabStrip strip = mainDocumentContainer.Controls.OfType<DocumentTabStrip>().FirstOrDefault();
            if (strip == null)
            {
                strip = new DocumentTabStrip();
                strip.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
                mainDocumentContainer.Controls.Add(strip);
            }
            return strip;
        }

        private void Register(DockWindow window)
        {
            if (windows.Contains(window)) return;
            windows.Add(window);
            window.DockManager = this;
            if (window.DockTabStrip != null) window.lastStrip = window.DockTabStrip;
            DockWindowAdded?.Invoke(this, new DockWindowEventArgs(window));
        }

        /// <summary>The registered windows, after taking in those the designer placed in strips.</summary>
        internal List<DockWindow> RegisteredWindows()
        {
            if (!scanning)
            {
                scanning = true;
                try { Scan(this); }
                finally { scanning = false; }
            }
            windows.RemoveAll(w => w.IsDisposed);
            return new List<DockWindow>(windows);
        }

        private void Scan(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DockWindow window) Register(window);
                else if (!(c is DockWindow)) Scan(c);
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            RegisteredWindows();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RegisteredWindows();
        }
    }

    /// <summary>Shows the context menu of a dock window's tab; ContextMenuDisplaying may change its items.</summary>
    public partial class ContextMenuService
    {
        private readonly RadDock dock;

        internal ContextMenuService(RadDock dock) { this.dock = dock; }

        public event ContextMenuDisplayingEventHandler ContextMenuDisplaying;

        /// <summary>Opens the menu of the window at a point of the screen.</summary>
        public void DisplayContextMenu(DockWindow window, Point screenLocation)
        {
            List<RadMenuItemBase> items = new List<RadMenuItemBase>();
            items.Add(Item("Close", () => dock.CloseWindow(window)));
            if (window is DocumentWindow)
            {
                items.Add(Item("Close All", () => { foreach (DockWindow w in dock.DockWindows.DocumentWindows) dock.CloseWindow(w); }));
                items.Add(Item("Close All But This", () =>
                {
                    foreach (DockWindow w in dock.DockWindows.DocumentWindows)
                        if (w != window) dock.CloseWindow(w);
                }));
            }
            ContextMenuDisplayingEventArgs e = new ContextMenuDisplayingEventArgs(window, items, ContextMenuType.DockWindow, screenLocation);
            ContextMenuDisplaying?.Invoke(this, e);
            if (e.Cancel || e.MenuItems.Count == 0) return;
            RadDropDownMenu menu = new RadDropDownMenu();
            foreach (RadMenuItemBase item in e.MenuItems) menu.Items.Add(item);
            menu.Show(e.DisplayPosition);
        }

        private static RadMenuItem Item(string text, Action action)
        {
            RadMenuItem item = new RadMenuItem(text);
            item.Click += delegate { action(); };
            return item;
        }
    }

    /// <summary>The menu about to be shown for a dock window: its items may be changed or disabled.</summary>
    public partial class ContextMenuDisplayingEventArgs : CancelEventArgs
    {
        public ContextMenuDisplayingEventArgs(DockWindow dockWindow, List<RadMenuItemBase> menuItems, ContextMenuType menuType, Point displayPosition)
        {
            DockWindow = dockWindow;
            MenuItems = menuItems;
            MenuType = menuType;
            DisplayPosition = displayPosition;
        }

        public DockWindow DockWindow { get; private set; }
        public List<RadMenuItemBase> MenuItems { get; private set; }
        public ContextMenuType MenuType { get; private set; }
        public Point DisplayPosition { get; set; }
    }

    public delegate void ContextMenuDisplayingEventHandler(object sender, ContextMenuDisplayingEventArgs e);
}
