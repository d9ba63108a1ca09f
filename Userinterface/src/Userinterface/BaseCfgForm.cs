/*
 * Hosts a scrollable configuration page for one driver object. A subclass supplies its real
 * controls by overriding the virtual properties, and handlers that use a property without a null
 * check need that override. Load wires drag-and-drop, the row context menu and the layout
 * handlers, and Shown then sizes the upper split panel to fit its content. Size changes pass from
 * grid to collapsible panel to group box to split panels to split container, and the container is
 * scrolled by moving its Top against the vertical scroll bar. Statistics updates are marshalled to
 * the UI thread, and name, order, enable and statistics-panel changes are raised as events.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Configuration;
using System.Linq.Expressions;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using IxroTra;
using static Userinterface.OnlineThreadRequestQueue;

namespace Userinterface
{
    /// <summary>
    /// Most virtual members return null, 0, -1 or an empty string by default. A subclass chooses
    /// which features take part by overriding them. Load skips all child-grid setup when
    /// ChildObjectListGridView stays null.
    /// </summary>
    public class BaseCfgForm : RadForm, IFormUpdate
    {
        /// <summary>
        /// Matches the signature of ProcessStatisticsObjectCallback so that method can re-post
        /// itself through BeginInvoke.
        /// </summary>
        public delegate void ProcessStatisticsDataHelper(CHFBObjectBase solneniaObject, OnlineRequest.OnlineRequestType requestType);
        /// <summary>
        /// Implements IFormUpdate by forwarding to the thread-marshalling callback. The option
        /// argument is not passed on and has no effect here.
        /// </summary>
        public void UpdateFormWithData(CHFBObjectBase solneniaObject, OnlineRequest.OnlineRequestType requestType, OnlineRequest.OnlineRequestOption? option)
        { ProcessStatisticsObjectCallback(solneniaObject, requestType); }

        //------------------------
        // common member variables
        //------------------------
        protected RadFormMain parent = null;
        // reference to error logging
        protected CErrorLogger logger = null;
        // true while the page fills its controls from the driver objects, so change handlers skip validating
        protected bool fillingControls = false;
        // VelriRo error messages
        protected string velriroErrorMsg = string.Empty;

        /// <summary>
        /// Public slot for the tree node that stands for this page. This class does not read it.
        /// </summary>
        public RadTreeNode ObjectTreeViewNode = null;
        #region ChildObjectRowContexMenu
        
        /// <summary>
        /// Each constant becomes the Name of one context menu item built in Load, so code can find
        /// a menu item by name instead of by position.
        /// </summary>
        protected const string CHILD_ROW_CONTEXT_ITEM_EDIT = "OBJECT_EDIT";
        protected const string CHILD_ROW_CONTEXT_ITEM_DUPLICATE = "OBJECT_DUPLICATE";
        protected const string CHILD_ROW_CONTEXT_ITEM_INSERT_ABOVE = "OBJECT_INSERT_ABOVE";
        protected const string CHILD_ROW_CONTEXT_ITEM_INSERT_BELOW = "OBJECT_INSERT_BELOW";
        protected const string CHILD_ROW_CONTEXT_ITEM_APPEND = "OBJECT_APPEND";
        protected const string CHILD_ROW_CONTEXT_ITEM_DELETE = "OBJECT_DELETE";
        /// <summary>
        /// Built only in Load, and only when the subclass supplies a child grid.
        /// ChildObjectGridView_ContextMenuOpening hands its DropDown to the grid, so that handler
        /// needs Load to have run first.
        /// </summary>
        protected RadContextMenu childObjectRowContextMenu;
        #endregion

        // for row selection
        public class RowSelectionGridBehavior : GridDataRowBehavior
        {
            /// <summary>
            /// Holds the result of the base mouse-down handling, which is returned to the grid.
            /// </summary>
            bool bRtc = false;
            List<GridViewRowInfo> selectedRows = new List<GridViewRowInfo>();

            /// <summary>
            /// Replaces the grid's default data-row behavior (see Load). After the base behavior
            /// has processed a left click, a drag of the row under the pointer starts at once, and
            /// the current selection is copied.
            /// </summary>
            protected override bool OnMouseDownLeft(MouseEventArgs e)
            {
                try
                {
                    // The base call runs first so the click has updated the grid's selection
                    // before that selection is copied below.
                    bRtc = base.OnMouseDownLeft(e);

                    // A click outside any data row (for example on empty grid space) gives null,
                    // and no drag is started.
                    GridDataRowElement row = this.GetRowAtPoint(e.Location) as GridDataRowElement;
                    if (row != null)
                    {
                        // Auto-scrolling is turned off so the grid does not scroll rows or columns
                        // while the pointer is near its edge during the drag.
                        RadGridViewDragDropService dragService = this.GridViewElement.GetService<RadGridViewDragDropService>();
                        dragService.AllowAutoScrollColumnsWhileDragging = false;
                        dragService.AllowAutoScrollRowsWhileDragging = false;
                        dragService.Start(row);
                    }
                    this.selectedRows.Clear();
                    // VERY IMPORTANT! On DROP, we need to re-select original selected objects to move them on drop, though mouse location changed completely.
                    // Store value here!
                    this.selectedRows.AddRange(this.GridControl.SelectedRows);
                }
                catch (Exception excp)
                {
                    // Failures are only reported in a message box. This nested class has no
                    // logger, so nothing is logged.
                    DialogResult dr = RadMessageBox.Show("Runtime error in BaseCfgForm::OnMouseDownLeft", "",
                        MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                }
                return bRtc;
            }
        } // RowSelectionGridBehavior

        public delegate void ReloadDockWindowEventHandler(object sender, ReloadDockWindowEventArgs e);
        /// <summary>
        /// Each event here is raised only by its matching protected On... method. A null check in
        /// that method means raising with no subscribers does nothing.
        /// </summary>
        public event ReloadDockWindowEventHandler ReloadDockWindow = null;

        public delegate void ChildListOrderChangedEventHandler(object sender, ChildListOrderChangedEventArgs e);
        public event ChildListOrderChangedEventHandler ChildListOrderChanged = null;

        public delegate void StatisticPanelDisplayStateChangedEventHandler(object sender, EventArgs e);
        public event StatisticPanelDisplayStateChangedEventHandler StatisticPanelDisplayStateChanged = null;

        public delegate void ObjectNameChangedEventHandler(object sender, ObjectNameChangedEventArgs e);
        public delegate void ObjectEnableStateChangedEventHandler(object sender, ObjectEnableStateChangedEventArgs e);

        public event ObjectNameChangedEventHandler ObjectNameChanged = null;
        public event ObjectEnableStateChangedEventHandler ObjectEnableStateChanged = null;

        #region Constructors
        /// <summary>
        /// Parameterless constructor for the designer. It leaves parent and logger null.
        /// </summary>
        public BaseCfgForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the main form, which is used to look up driver objects by ID, and the logger used
        /// by every catch block before the designer controls are built.
        /// </summary>
        public BaseCfgForm(RadFormMain parent, CErrorLogger logger)
        {
            this.parent = parent;
            this.logger = logger;
            InitializeComponent();


        }
        #endregion Constructors

        #region BaseCfgForm_Callbacks
        /// <summary>
        /// Runs once when the form loads. All child-grid wiring depends on the subclass overriding
        /// ChildObjectListGridView, and in that case ChildObjectListCollapsiblePanel must be
        /// overridden too, because its width is read at once.
        /// </summary>
        private void BaseCfgForm_Load(object sender, EventArgs e)
        {
            RadGridView childObjectGridView = this.ChildObjectListGridView;   // virtual

            if (childObjectGridView != null)
            {
                // Caps the grid at the collapsible panel's cached width and 400 pixels of height.
                // The grid-to-panel size chain further down then only grows up to that cap.
                childObjectGridView.MaximumSize = new Size(ChildObjectListCollapsiblePanel.OwnerBoundsCache.Width, 400);

                // Subscribes the Preview* drag handlers on the grid's drag service. Through these,
                // drops inside the grid are handled here and not by the default drop behavior.
                RadDragDropService dragDropService = childObjectGridView.GridViewElement.GetService<RadDragDropService>();
                dragDropService.PreviewDragStart += new EventHandler<PreviewDragStartEventArgs>(dragDropService_PreviewDragStart);
                dragDropService.PreviewDragDrop += new EventHandler<RadDropEventArgs>(dragDropService_PreviewDragDrop);
                dragDropService.PreviewDragOver += new EventHandler<RadDragOverEventArgs>(dragDropService_PreviewDragOver);
                dragDropService.PreviewDragHint += new EventHandler<PreviewDragHintEventArgs>(dragDropService_PreviewDragHint);

                // Swaps the data-row behavior for RowSelectionGridBehavior so that a left mouse
                // down starts a row drag.
                BaseGridBehavior baseBehavior = (BaseGridBehavior)childObjectGridView.GridBehavior;
                baseBehavior.UnregisterBehavior(typeof(GridViewDataRowInfo));
                baseBehavior.RegisterBehavior(typeof(GridViewDataRowInfo), new RowSelectionGridBehavior());

                // create child object context menu
                childObjectRowContextMenu = new RadContextMenu();

                // Builds the menu in this order: Edit, Duplicate, Insert above, Insert below,
                // Append, a separator, then Delete. Each text comes from a virtual property, each
                // Name is one of the constants and each image is taken by index from the designer
                // image list.
                RadMenuItem item = new RadMenuItem(ChildObjectContextMenuItemText_Edit);      // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_EDIT;
                item.Click += new EventHandler(ChildObjectEdit_Click);
                item.Image = imageListChildObjectContextMenu.Images[2];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

                item = new RadMenuItem(ChildObjectContextMenuItemText_Duplicate); // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_DUPLICATE;
                item.Click += new EventHandler(ChildObjectDuplicate_Click);
                item.Image = imageListChildObjectContextMenu.Images[5];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

                item = new RadMenuItem(ChildObjectContextMenuItemText_InsertAbove);       // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_INSERT_ABOVE;
                item.Click += new EventHandler(ChildObjectInsertAbove_Click);
                item.Image = imageListChildObjectContextMenu.Images[0];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

                item = new RadMenuItem(ChildObjectContextMenuItemText_InsertBelow);       // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_INSERT_BELOW;
                item.Click += new EventHandler(ChildObjectInsertBelow_Click);
                item.Image = imageListChildObjectContextMenu.Images[1];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

                item = new RadMenuItem(ChildObjectContextMenuItemText_Append);            // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_APPEND;
                item.Click += new EventHandler(ChildObjectAppend_Click);
                item.Image = imageListChildObjectContextMenu.Images[4];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

                // The separator puts Delete apart from the other commands.
                childObjectRowContextMenu.Items.Add(new RadMenuSeparatorItem());

                item = new RadMenuItem(ChildObjectContextMenuItemText_Delete);            // virtual
                item.Name = CHILD_ROW_CONTEXT_ITEM_DELETE;
                item.Click += new EventHandler(ChildObjectDelete_Click);
                item.Image = imageListChildObjectContextMenu.Images[3];
                item.TextImageRelation = TextImageRelation.ImageBeforeText;
                childObjectRowContextMenu.Items.Add(item);

            }   // if (childObjectGridView != null)

            // design time invokes an exception on some properties
            if (!this.DesignMode)
            {
                // Layout handlers are wired only outside design mode. They read SplitContainer,
                // SplitPanelUpper, SplitPanelLower and StatisticsCollapsiblePanel, so a subclass
                // must override all four.
                BasePanel.SizeChanged += new EventHandler(BasePanel_SizeChanged);
                radVScrollBar1.Scroll += new ScrollEventHandler(radVScrollBar1_Scroll);
                this.MouseWheel += new MouseEventHandler(radVScrollBar1_MouseWheel); ;
                StatisticsCollapsiblePanel.SizeChanged += new EventHandler(StatisticsCollapsiblePanel_SizeChanged);
                StatisticsCollapsiblePanel.Expanded += new EventHandler(StatisticsCollapsiblePanel_Expanded);
                StatisticsCollapsiblePanel.Collapsed += new EventHandler(StatisticsCollapsiblePanel_Collapsed);

                SplitContainer.SizeChanged += new EventHandler(SplitContainer_SizeChanged);
                SplitContainer.SplitterMoved += new SplitterEventHandler(SplitContainer_SplitterMoved);
                SplitPanelUpper.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
                SplitPanelLower.Scroll += new ScrollEventHandler(SplitPanel_Scroll);
                SplitPanelLower.SizeChanged += new EventHandler(SplitPanelLower_SizeChanged);

                // Resets the cursor, which may still show a wait state while the form loads.
                this.Cursor = Cursors.Default;
            }
        }   // BaseCfgForm_Load()
        /// <summary>
        /// After the form is first shown, sets the upper split panel just tall enough for its
        /// lowest-starting control and gives the lower panel the rest of the container's height.
        /// </summary>
        private void BaseCfgForm_Shown(object sender, EventArgs e)
        {
            // design time invokes an exception on some properties
            if (!this.DesignMode)
            {
                int highestTop = 0;
                Control theControl = null;

                // Finds the control with the largest Top. Only a Top above 0 replaces the null
                // start value, so the upper panel needs at least one control placed below its top
                // edge.
                foreach (Control control in SplitPanelUpper.Controls)
                {
                    if (highestTop < control.Top)
                    {
                        highestTop = control.Top;
                        theControl = control;
                    }
                }

                // Example: a last control at Top 300 with Height 120 gives an upper panel height
                // of 300 + 120 + 10 = 430 pixels.
                int splitContainerUpperHeight = theControl.Top + theControl.Height + 10;

                Size newSize = new Size(SplitPanelUpper.SizeInfo.AbsoluteSize.Width, splitContainerUpperHeight);
                SplitPanelUpper.SizeInfo.AbsoluteSize = newSize;
                // The lower panel gets the container height minus the splitter and the upper panel
                // height. With a 1070-pixel container, a 4-pixel splitter and a 430-pixel upper
                // panel that is 636 pixels.
                newSize = new Size(SplitPanelUpper.SizeInfo.AbsoluteSize.Width, SplitContainer.Height - SplitContainer.SplitterWidth - SplitPanelUpper.Height);
                SplitPanelLower.SizeInfo.AbsoluteSize = newSize;
            }
        }   // baseCfgForm_Shown()
        /// <summary>
        /// Default: Does nothing
        /// </summary>
        /// <param name="id"></param>
        /// <param name="node"></param>
        public virtual void Initialize(uint id, RadTreeNode node) { }
        /// <summary>
        /// Default: Does nothing
        /// </summary>
        /// <param name="id"></param>
        /// <param name="node"></param>
        public virtual void Initialize(uint id, RadTreeNode node, RadControl panel) { }
        /// <summary>
        /// Default: Does nothing, must return null
        /// </summary>
        /// <returns></returns>
        public virtual CHFBObjectBase GetObject()
        {
            return null;
        }
        /// <summary>
        /// Default: return string empty
        /// </summary>
        /// <returns></returns>
        public virtual string GetObjectName()
        {
            return String.Empty;
        }
        /// <summary>
        /// Default value : 0
        /// </summary>
        /// <returns></returns>
        public virtual uint GetObjectID()
        {
            return 0;
        }
        #endregion  BaseCfgForm_Callbacks

        #region ChildObjects
        /// <summary>
        /// The child-list overrides: the driver objects shown as rows, the grid that shows them,
        /// and the collapsible panel and group box around it. ChildObjectList is enumerated on a
        /// Resort notification.
        /// </summary>
        public virtual List<CHFBObjectBase> ChildObjectList { get { return null; } }
        public virtual RadGridView ChildObjectListGridView
        {
            get { return null; }
        }
        /// <summary>
        /// The column whose cell value is compared with an object's Name when an Add notification
        /// has to find the row of the next object. The default -1 is not a valid column.
        /// </summary>
        public virtual int ChildObjectGridViewNameColumnIndex
        {
            get { return -1; }
        }
        /// <summary>
        /// Menu item texts read once in Load. The empty defaults give items without text.
        /// </summary>
        public virtual string ChildObjectContextMenuItemText_Edit { get { return String.Empty; } }
        public virtual string ChildObjectContextMenuItemText_Append { get { return String.Empty; } }
        public virtual string ChildObjectContextMenuItemText_InsertAbove { get { return String.Empty; } }
        public virtual string ChildObjectContextMenuItemText_InsertBelow { get { return String.Empty; } }
        public virtual string ChildObjectContextMenuItemText_Duplicate { get { return String.Empty; } }
        public virtual string ChildObjectContextMenuItemText_Delete { get { return String.Empty; } }
        
        /// <summary>
        /// ChildObjectListGridView_SizeChanged and Expanding size this panel from the grid, and the
        /// panel's size handler then sizes ChildObjectListGroupBox.
        /// </summary>
        public virtual RadCollapsiblePanel ChildObjectListCollapsiblePanel { get { return null; } }
        public virtual RadGroupBox ChildObjectListGroupBox { get { return null; } }

        #endregion ChildObjects

        #region Symbols
        /// <summary>
        /// Symbol-section overrides. Where SymbolGroupBox is null, the child list group box sizes
        /// the split panels directly; otherwise the symbol box is placed below it and sets the
        /// split sizes.
        /// </summary>
        public virtual RadGridView SymbolGridView { get { return null; } }
        public virtual UserControl SymbolUserControl { get { return null; } }
        /// <summary>
        /// Height given to SymbolGridView each time the symbol panel finishes expanding.
        /// </summary>
        public virtual int SymbolGridViewHeight { get { return 0; } }
        public virtual RadCollapsiblePanel SymbolCollapsiblePanel
        {
            get { return null; }
        }
        public virtual RadGroupBox SymbolGroupBox
        {
            get { return null; }
        }
        public virtual RadButton SymbolDockWindowButton
        {
            get { return null; }
        }
        #endregion Symbols

        #region SplitPanel_SizeHandling
        /// <summary>
        /// Default: return null
        /// </summary>
        public virtual RadSplitContainer SplitContainer { get { return null; } }
        /// <summary>
        /// Default: return null
        /// </summary>
        public virtual SplitPanel SplitPanelUpper { get { return null; } }
        /// <summary>
        /// Default: return null
        /// </summary>
        public virtual SplitPanel SplitPanelLower { get { return null; } }

        /// <summary>
        /// Overrides for the statistics section. Its collapsible panel starts and stops
        /// StatisticsTimer and raises StatisticPanelDisplayStateChanged.
        /// </summary>
        public virtual RadCollapsiblePanel StatisticsCollapsiblePanel
        {
            get { return null; }
        }

        public virtual RadGroupBox StatisticsGroupBox
        {
            get { return null; }
        }

        /// <summary>
        /// The timer is only started and stopped here. Whatever it triggers lives in the subclass.
        /// </summary>
        public virtual System.Windows.Forms.Timer StatisticsTimer
        {
            get { return null; }
        }

        /// <summary>
        /// Reads the overridden statistics panel directly, so it needs StatisticsCollapsiblePanel
        /// to be overridden.
        /// </summary>
        public bool StatisticsPanelIsExpanded
        {
            get { return StatisticsCollapsiblePanel.IsExpanded; }
        }
        #endregion SplitPanel_SizeHandling

        //---------------------------------------
        // IP address Mask Input
        //---------------------------------------
        #region ProtectedMethod_ValidateAndMaskInput
        protected void IP_Address_EditBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyDown handler for a RadTextBox that holds a dotted address. It computes where the
            // digits of each dot-separated block begin and end, then makes Left and Right jump
            // over a dot or space between blocks instead of stopping next to it.
            try
            {
                RadTextBox maskEditElement = (RadTextBox)sender;
                if ((maskEditElement as RadTextBox).Text != null)
                {
                    // Blocks missing from a text with fewer than three dots keep start and end 0.
                    // Only as many blocks as the split gives are read.
                    string[] ipAddress = (maskEditElement as RadTextBox).Text.Split('.');
                    int[] startIndices = new int[4];
                    int[] endIndices = new int[4];
                    char[] numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                    int index;

                    // A block without digits counts as starting and ending at offset 0 within that
                    // block.
                    index = ipAddress[0].IndexOfAny(numbers);
                    startIndices[0] = index != -1 ? index : 0;
                    index = ipAddress[0].LastIndexOfAny(numbers);
                    endIndices[0] = index != -1 ? index : 0;

                    if (ipAddress.GetLength(0) >= 2)
                    {
                        index = ipAddress[1].IndexOfAny(numbers);
                        startIndices[1] = ipAddress[0].Length + 1 + (index != -1 ? index : 0);
                        index = ipAddress[1].LastIndexOfAny(numbers);
                        endIndices[1] = ipAddress[0].Length + 1 + (index != -1 ? index : 0);

                        if (ipAddress.GetLength(0) >= 3)
                        {
                            index = ipAddress[2].IndexOfAny(numbers);
                            startIndices[2] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + (index != -1 ? index : 0);
                            index = ipAddress[2].LastIndexOfAny(numbers);
                            endIndices[2] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + (index != -1 ? index : 0);

                            if (ipAddress.GetLength(0) >= 4)
                            {
                                index = ipAddress[3].IndexOfAny(numbers);
                                startIndices[3] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + ipAddress[2].Length + 1 + (index != -1 ? index : 0);
                                index = ipAddress[3].LastIndexOfAny(numbers);
                                endIndices[3] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + ipAddress[2].Length + 1 + (index != -1 ? index : 0);
                            }
                        }
                    }

                    // check if we are straddling two ip blocks and set cursor to left block end, if moving to right is an overflow
                    e.Handled = false;
                    // Right is only taken over when the character right after the caret is a dot
                    // or space. Otherwise the key keeps its default behavior, since Handled was
                    // set to false above.
                    if (e.KeyCode == Keys.Right) // Right key pressed
                    {
                        int selStart = maskEditElement.SelectionStart;

                        if (selStart + 1 < (maskEditElement as RadTextBox).Text.Length)
                        {
                            int startIndex = 0;
                            foreach (int i in startIndices)
                            {
                                if (i > selStart)
                                    break;
                                startIndex++;
                            }

                            // In that example the character at 2 is a dot, so the caret jumps to
                            // startIndices[1] = 3, the first digit of the second block, and skips
                            // the position before the dot.
                            if ((maskEditElement as RadTextBox).Text.ToCharArray()[selStart + 1] == '.' || (maskEditElement as RadTextBox).Text.ToCharArray()[selStart + 1] == ' ')
                                if (startIndex > 0 && startIndex <= 3)
                                {
                                    (maskEditElement as RadTextBox).SelectionStart = startIndices[startIndex];
                                    e.Handled = true;
                                }
                        }
                    }
                    else if (e.KeyCode == Keys.Left) // Left key pressed
                    {
                        // Left mirrors Right. It counts block starts strictly before the caret and
                        // then moves to the last digit of the block on the left.
                        int selStart = maskEditElement.SelectionStart;

                        if (selStart > 0)
                        {
                            int endIndex = 0;
                            foreach (int i in startIndices)
                            {
                                if (i >= selStart)
                                    break;
                                endIndex++;
                            }

                            if ((maskEditElement as RadTextBox).Text.ToCharArray()[selStart - 1] == '.' || (maskEditElement as RadTextBox).Text.ToCharArray()[selStart - 1] == ' ')
                                if (endIndex > 0 && endIndex <= 3)
                                {
                                    endIndex--;
                                    (maskEditElement as RadTextBox).SelectionStart = endIndices[endIndex];
                                    e.Handled = true;
                                }
                        }
                        else
                        {
                            // With the caret at position 0, Left is swallowed so the key does
                            // nothing further.
                            e.Handled = true;
                        }
                    }
                }
            }   // try
            catch (Exception ex)
            {
                // Logs the exception and reports it in a message box instead of letting it escape
                // the key handler.
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::MaskTextBox_KeyDown", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// The same block-jump logic for the text item inside a RadMaskedEditBox editor element.
        /// The text is split on '.' and blocks 1 to 3 are read without count checks, so the masked
        /// text must always hold at least three dots. This variant has no try/catch.
        /// </summary>
        protected void MaskTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            RadMaskedEditBoxEditorElement maskEditElement = (RadMaskedEditBoxEditorElement)sender;
            RadTextBoxItem textboxItem = maskEditElement.TextBoxItem;

            // The mask keeps the dots in place, so offsets computed from the split match caret
            // positions in the text item.
            string[] ipAddress = textboxItem.Text.Split('.');
            int[] startIndices = new int[4];
            int[] endIndices = new int[4];
            char[] numbers = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};
            int index;

            index = ipAddress[0].IndexOfAny(numbers);
            startIndices[0] = index != -1 ? index : 0;
            index = ipAddress[0].LastIndexOfAny(numbers);
            endIndices[0] = index != -1 ? index : 0;

            index = ipAddress[1].IndexOfAny(numbers);
            startIndices[1] = ipAddress[0].Length + 1 + (index != -1 ? index : 0);
            index = ipAddress[1].LastIndexOfAny(numbers);
            endIndices[1] = ipAddress[0].Length + 1 + (index != -1 ? index : 0);

            index = ipAddress[2].IndexOfAny(numbers);
            startIndices[2] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + (index != -1 ? index : 0);
            index = ipAddress[2].LastIndexOfAny(numbers);
            endIndices[2] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + (index != -1 ? index : 0);

            index = ipAddress[3].IndexOfAny(numbers);
            startIndices[3] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + ipAddress[2].Length + 1 + (index != -1 ? index : 0);
            index = ipAddress[3].LastIndexOfAny(numbers);
            endIndices[3] = ipAddress[0].Length + 1 + ipAddress[1].Length + 1 + ipAddress[2].Length + 1 + (index != -1 ? index : 0);

            IPMaskTextBoxProvider masker = (IPMaskTextBoxProvider)maskEditElement.Provider;

            // check if we are straddling two ip blocks and set cursor to left block end, if moving to right is an overflow
            e.Handled = false;
            if (e.KeyCode == Keys.Right) // Right key pressed
            {
                int selStart = textboxItem.SelectionStart;
                // Right needs at least one character after the caret, so that reading selStart + 1
                // stays inside the text.
                if (selStart+1 < textboxItem.Text.Length)
                {
                    int startIndex = 0;
                    foreach (int i in startIndices)
                    {
                        if (i > selStart)
                            break;
                        startIndex++;
                    }

                    if (textboxItem.Text.ToCharArray()[selStart+1] == '.' || textboxItem.Text.ToCharArray()[selStart+1] == ' ')
                        if(startIndex > 0 && startIndex <= 3)
                        {
                            textboxItem.SelectionStart = startIndices[startIndex];
                            e.Handled = true;
                        }                        
                }                
            }
            else if (e.KeyCode == Keys.Left) // Left key pressed
            {
                int selStart = textboxItem.SelectionStart;
                if(selStart > 0)
                {
                    int endIndex = 0;
                    foreach (int i in startIndices)
                    {
                        if (i >= selStart)
                            break;
                        endIndex++;
                    }

                    if(textboxItem.Text.ToCharArray()[selStart-1] == '.' || textboxItem.Text.ToCharArray()[selStart-1] == ' ')
                        if(endIndex > 0 && endIndex <= 3)
                        {
                            endIndex--;
                            textboxItem.SelectionStart = endIndices[endIndex];
                            e.Handled = true;
                        }
                } else {
                    // As in the text-box variant, Left at position 0 is consumed.
                    e.Handled = true;
                }
            }
        }

        #endregion ProtectedMethod_ValidateAndMaskInput

        #region Form_Common_CallbackRoutines
        /// <summary>
        /// renames the dock window
        /// </summary>
        /// <param name="nameOld"></param>
        /// <param name="nameNew"></param>
        protected void UpdateNameInTabStrip(string nameOld, string nameNew)
        {
            // Renames this page where it is hosted in a DocumentWindow. The tab panel is looked up
            // by its old name, so nameOld must match the current tab panel name or only the window
            // itself is renamed.
            DocumentWindow thisBase = this.Parent as DocumentWindow;
            if (thisBase != null)
            {
                if (thisBase.DockTabStrip != null)
                {
                    TabStripItem tabStripItem;
                    // The tab strip item and the panel both get the new text and name. Later
                    // renames look the panel up by that name.
                    TabPanel tabPanel = thisBase.DockTabStrip.TabPanels[nameOld];
                    if (tabPanel != null)
                    {
                        tabStripItem = tabPanel.TabStripItem;
                        if (tabStripItem != null)
                        {
                            tabStripItem.Text = nameNew;
                            tabStripItem.Name = nameNew;
                        }
                        tabPanel.Name = nameNew;
                        tabPanel.Text = nameNew;
                    }
                }
                // The window is renamed even if no tab panel matched the old name.
                thisBase.Name = nameNew;
            }
        }
        // Notify all subscribed objects of state change
        protected void OnObjectPropertyValueChanged<TValue>(CHFBObjectBase driverObject, Expression<Func<TValue>> propertyExpressionTree)
        {
            // Forwards a property-change expression to the driver object so its observers are
            // notified. A null driver object is ignored, and a failure is logged and shown.
            try
            {
                if (driverObject != null)
                {
                    driverObject.OnPropertyValueChanged<TValue>(propertyExpressionTree);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnObjectPropertyValueChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnObjectPropertyValueChanged

        /// <summary>
        /// Raises ObjectNameChanged with the old and new names. The On... raisers below follow the
        /// same pattern: raise only with subscribers attached, and log and show any exception a
        /// handler throws, so it never reaches the caller.
        /// </summary>
        protected void OnObjectNameChanged(string objectNameOld, string objectNameNew)
        {
            try
            {
                if (ObjectNameChanged != null)
                {
                    ObjectNameChanged(this,new ObjectNameChangedEventArgs(objectNameOld,objectNameNew));
                }                
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnObjectNameChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnObjectNameChanged

        protected void OnObjectEnableStateChanged(string objectName,short objectEnableState)
        {
            try
            {
                if (ObjectEnableStateChanged != null)
                {
                    ObjectEnableStateChanged(this, new ObjectEnableStateChangedEventArgs(objectName, objectEnableState));
                }
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnObjectEnableStateChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnObjectEnableStateChanged

        /// <summary>
        /// Passes this form along with the channel ID so subscribers know which dock window to
        /// reload.
        /// </summary>
        protected void OnReloadDockWindow(uint channelID)
        {
            try
            {
                if (ReloadDockWindow != null)
                    ReloadDockWindow(this, new ReloadDockWindowEventArgs(channelID, this));
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnReloadDockWindow!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnReloadDockWindow()

        /// <summary>
        /// Called after a successful drag reorder with the parent object's name and the children's
        /// names in their new grid order.
        /// </summary>
        protected void OnChildListOrderChanged(string parentName, List<string> childNames)
        {
            try
            {
                if (ChildListOrderChanged != null)
                {

                    ChildListOrderChanged(this, new ChildListOrderChangedEventArgs(parentName, childNames));
                }
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnChildListOrderChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnChildListOrderChanged

        /// <summary>
        /// Raised on each expand, collapse and size change of the statistics panel.
        /// </summary>
        protected void OnStatisticPanelDisplayStateChanged()
        {
            try
            {
                if (StatisticPanelDisplayStateChanged != null)
                {
                    StatisticPanelDisplayStateChanged(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                logger.LogException(e);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::OnStatisticPanelDisplayStateChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // OnStatisticPanelDisplayStateChanged
        #endregion Form_Common_CallbackRoutines

        #region ObjectDragHandler
        /// <summary>
        /// Allows a dragged grid row to drop onto a data row, onto the table element (empty space
        /// below the last row) or onto a summary row. Other drag instances keep the service's
        /// default.
        /// </summary>
        void dragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            if (e.DragInstance is GridDataRowElement)
            {
                // A drop on the table element has no row under it, and the drop handler treats
                // that as appending after the last row.
                e.CanDrop = ((e.HitTarget is GridDataRowElement || e.HitTarget is GridTableElement) || e.HitTarget is GridSummaryRowElement);
            }
        }
        /// <summary>
        /// Returns at once for anything but a grid row. For a row it computes the dragged row, but
        /// changes nothing in the hint.
        /// </summary>
        void dragDropService_PreviewDragHint(object sender, PreviewDragHintEventArgs e)
        {
            GridDataRowElement dragElement = e.DragInstance as GridDataRowElement;
            if (dragElement == null)
            {
                return;
            }
            GridViewRowInfo dragRow = e.DragInstance.GetDataContext() as GridViewRowInfo;
        }

        //Drops of the drag 
        void dragDropService_PreviewDragDrop(object sender, RadDropEventArgs e)
        {
            #region DragDropChecks
            // Drop handler for row reordering within the same grid. The driver objects are moved
            // first through MoveObjectInVELRIRO, and the grid rows are rearranged only if every
            // move reports success.
            bool insertBefore = false;
            GridDataRowElement rowElement = e.DragInstance as GridDataRowElement;
            if (rowElement == null)
            {
                return;
            }
            RadItem overElement = e.HitTarget as RadItem;
            // The grid is taken from the element tree of the element under the pointer, so
            // dropping outside a RadGridView ends here.
            RadGridView dragTargetGrid = overElement.ElementTree.Control as RadGridView;
            if (dragTargetGrid == null)
            {
                return;
            }
            RadGridView dragGrid = rowElement.ElementTree.Control as RadGridView;
            // Handled is set before the same-grid check, so a drop from another grid is also kept
            // from the default handling and is simply ignored.
            e.Handled = true;

            if (dragTargetGrid != dragGrid)
            {
                return;
            }
            e.Handled = true;

            GridDataRowElement dataRow = overElement as GridDataRowElement;

            // Over a row, the upper or lower half picks that row's index or the next one. Over
            // empty table space the target is RowCount, which means append.
            int targetIndex = dataRow != null ? GetTargetRowIndex(dataRow, e.DropLocation) : dragTargetGrid.RowCount;
            
            int targetIndexRowHandle = 0;
            // For an index inside the grid the objects go before that row's driver object. For
            // append they go after the last row's object, so at least one row must exist.
            if (targetIndex < dragTargetGrid.RowCount)
            {
                insertBefore = true;
                targetIndexRowHandle = (dragTargetGrid.Rows[targetIndex].Tag as CHFBObjectBase).Handle;
            }
            else // insert as last element
            {
                insertBefore = false;
                targetIndexRowHandle = (dragTargetGrid.Rows[targetIndex - 1].Tag as CHFBObjectBase).Handle;
            }

            // Adjusts for dragging downward. Rows 0 to 4, row 1 dropped on the lower half of row
            // 3: the target is 4, then 3, so after removing row 1 and inserting at 3 it sits just
            // above the old row 4.
            if (dragGrid.SelectedRows[0].Index < targetIndex)
                targetIndex--;
            #endregion DragDropChecks
            #region MoveObjects
            List<GridViewRowInfo> rowsToMove = new List<GridViewRowInfo>();
            Boolean moveSuccessful = true;
            // Moves follow the order of SelectedRows. Each driver move goes relative to the same
            // target handle and insert side.
            foreach (GridViewRowInfo row in dragGrid.SelectedRows)
            {
                rowsToMove.Add(row);
                // The &= operator has no short-circuit, so every selected object's move is
                // attempted even after one has failed.
                moveSuccessful &= MoveObjectInVELRIRO(((row.Tag as CHFBObjectBase).Handle), insertBefore, targetIndexRowHandle);
            }
           
            if (moveSuccessful)
            {
                // The names are read after MoveRowsInGridView, so the order sent to subscribers is
                // the grid's new row order.
                string[] childNames = new string[dragGrid.Rows.Count];
                MoveRowsInGridView(dragGrid, rowsToMove, targetIndex);
                int i = 0;
                foreach (GridViewRowInfo row in dragGrid.Rows)
                {
                    childNames[i++] = (row.Tag as CHFBObjectBase).Name;
                }
                OnChildListOrderChanged(GetObjectName(), new List<string>(childNames));
            }
            else
            {
                // On failure the grid rows are left unchanged and a warning box is shown.
                DialogResult result =  RadMessageBox.Show(this, "Failed to move object in VELRIRO!", "", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            #endregion MoveObjects
        }
        /// <summary>
        /// Compares the drop location's Y with half of the row's own height, so the location is
        /// taken as relative to the row. A row 24 pixels high with Y = 15 gives its index + 1.
        /// </summary>
        int GetTargetRowIndex(GridDataRowElement row, Point dropLocation)
        {
            int middlePoint = row.Size.Height / 2;
            int targetIndex = row.RowInfo.Index;

            if (dropLocation.Y > middlePoint)
            {
                targetIndex++;
            } 
            return targetIndex;
        }

        /// <summary>
        /// Lets every drag start. Which targets accept a drop is decided in PreviewDragOver.
        /// </summary>
        void dragDropService_PreviewDragStart(object sender, PreviewDragStartEventArgs e)
        {
            e.CanStart = true;
        }

        /// <summary>
        /// Moves each row to the target in turn. Rows A to E with A and B dropped before E give
        /// target 3: A to 3 gives B C D A E, then B from 0 to 3 gives C D A B E, so the relative
        /// order is kept.
        /// </summary>
        void MoveRowsInGridView(RadGridView dragGrid, List<GridViewRowInfo> rowsToMove, int targetIndex)
        {
            for (int i = 0; i < rowsToMove.Count; i++)
            {
                GridViewRowInfo rowInfo = rowsToMove[i];
                // find row in grid view to move
                int oldIndex = -1;
                // Finds the row's current position, because earlier moves in this loop have
                // shifted the indices.
                for (int j = 0; j < dragGrid.Rows.Count; j++)
                {
                    if (dragGrid.Rows[j] == rowsToMove[i])
                    {
                        oldIndex = j;
                        break;
                    }
                }
                Trace.WriteLine(String.Format("oldIndex = {0}, targetIndex = {1}\n", oldIndex, targetIndex));
                // Trace output only appears with a listener attached.
                dragGrid.Rows.Move(oldIndex, targetIndex);
                // When moving upward the target advances so the next row lands below this one.
                // When moving downward it stays put, because removing each row from above already
                // shifts the earlier-moved rows up by one.
                if (oldIndex > targetIndex)
                {
                    targetIndex++;
                }
            }
        }
        // override
        protected virtual bool MoveObjectInVELRIRO(int moveHandle, bool insertBefore, int targetHandle)
        {
            // Default reports success without moving anything, so without an override a drop only
            // rearranges the grid.
            return true;
        }
        // Notify Observer of state change
        protected bool DriverObject_ChildListChanged(object sender, ObjectListChangedEventArgs e)
        {
            GridViewRowInfo objectRow;
            // Keeps the child grid in step with the driver object's child list. Rows are matched
            // to objects through the CHFBObjectBase stored in each row's Tag, and the method
            // returns true in every case.
            switch (e.ListOperation)
            {
                case ObjectListChangedEventArgs.Action.Remove:
                    objectRow = null;
                    foreach (GridViewRowInfo row in ChildObjectListGridView.Rows)
                    {
                        // Every row's Tag must hold a CHFBObjectBase. At most the first matching
                        // row is removed, and an unknown ID changes nothing.
                        if ((row.Tag as CHFBObjectBase).DrvObjectID == e.ObjectID)
                        {
                            objectRow = row;
                            break;
                        }
                    }
                    if (objectRow != null)
                    {
                        ChildObjectListGridView.Rows.Remove(objectRow);
                    }
                    break;
                case ObjectListChangedEventArgs.Action.Add:
                    {
                        // An ID that the main form cannot resolve adds nothing.
                        CHFBObjectBase driverObject = parent.GetObjectByID(e.ObjectID);

                        if (driverObject != null)
                        {
                            // Asks the new object for its "Configuration" property values so its
                            // enable state is fetched before the row is shown.
                            driverObject.GetPropertyValues("Configuration");    // Request enable status

                            CHFBObjectBase previousObject = null;
                            CHFBObjectBase nextObject = null;

                            // A neighbour ID of 0 means there is no neighbour on that side.
                            if (e.PreviousObjectID != 0)
                            {
                                previousObject = parent.GetObjectByID(e.PreviousObjectID);
                            }
                            if (e.NextObjectID != 0)
                            {
                                nextObject = parent.GetObjectByID(e.NextObjectID);
                            }
                            // Only a previous object with no next one appends. If a next object
                            // exists, the row goes at the next object's row index. If neither
                            // exists, it is inserted at position 0.
                            int position = 0;
                            bool appendNContext = false;
                            if (((previousObject != null) && (nextObject == null)) ||
                               ((previousObject != null) && (nextObject == null)))
                            {
                                appendNContext = true;
                            }
                            else if (((previousObject == null) && (nextObject != null)) ||
                                    ((previousObject != null) && (nextObject != null)))
                            {
                                // The next object's row is found by comparing its Name with the
                                // name column's cell value. With no match the position stays 0.
                                GridViewRowInfo afterRow = ChildObjectListGridView.Rows.SingleOrDefault(X => (String)X.Cells[ChildObjectGridViewNameColumnIndex].Value == nextObject.Name);
                                if (afterRow != null)
                                {
                                    position = afterRow.Index;
                                }
                            }

                            // Raised so that change handlers fired by the new row's cells skip
                            // validation while the row is built.
                            fillingControls = true;
                            GridViewRowInfo newRow = ChildObjectListGridView.Rows.NewRow();
                            // The row that is inserted is the one built by the subclass. The row
                            // from NewRow is replaced.
                            newRow = InitializeChildObjectRow(driverObject);

                            if (!appendNContext)
                            {
                                ChildObjectListGridView.Rows.Insert(position, newRow);
                            }
                            else
                            {
                                ChildObjectListGridView.Rows.Add(newRow);
                            }
                            fillingControls = false;
                        }
                    }
                    break;

                // the GridView gets cleared and filled with all subsequent objects, first of all the parent's object itself
                case ObjectListChangedEventArgs.Action.Resort:
                    // Rebuilds every row from ChildObjectList in list order.
                    ChildObjectListGridView.Rows.Clear();                        
                    foreach (CHFBObjectBase driverObject in ChildObjectList)
                    {
                        fillingControls = true;

                        GridViewRowInfo newRow = ChildObjectListGridView.Rows.NewRow();
                        newRow.Height = 25;
                        newRow = InitializeChildObjectRow(driverObject);
                        ChildObjectListGridView.Rows.Add(newRow);
                        fillingControls = false;
                        // The Tag is set after Add. Handlers run during Add cannot rely on it, but
                        // later row lookups by Tag can.
                        newRow.Tag = driverObject;
                    }
                    break;
            }
            return true;
        }   // DriverObject_ChildListChanged
        /// <summary>
        /// A subclass builds a filled grid row for a driver object here. The default null row would
        /// be inserted as is.
        /// </summary>
        protected virtual GridViewRowInfo InitializeChildObjectRow(CHFBObjectBase device)
        {
            return null;
        }
        #endregion ObjectDragHandler
        
        /// <summary>
        /// Entry point for statistics results that may arrive on a non-UI thread. A disposed form
        /// ignores them.
        /// </summary>
        public void ProcessStatisticsObjectCallback(CHFBObjectBase solneniaObject, OnlineRequest.OnlineRequestType requestType)
        {
            if (!IsDisposed)
            {
                if (InvokeRequired)
                {
                    // Posts this method onto the UI thread and returns without waiting. The second
                    // call then finds InvokeRequired false and processes the data.
                    BeginInvoke(new ProcessStatisticsDataHelper(ProcessStatisticsObjectCallback),
                                                   new Object[] { solneniaObject, requestType });
                    return;
                }
                ProcessStatisticsObject(solneniaObject, requestType);
            }
        }   // ProcessStatisticsObjectCallback

        /// <summary>
        /// Subclasses show the statistics data here. It always runs on the UI thread.
        /// </summary>
        public virtual void ProcessStatisticsObject(CHFBObjectBase solneniaObject, OnlineRequest.OnlineRequestType requestType)
        {
        }   // ProcessStatisticsObject

        #region ObjectManagement
        /// <summary>
        /// The context menu handlers below act on the first selected row's driver object ID and
        /// pass it to the matching virtual method. Exceptions are logged and shown.
        /// </summary>
        protected void ChildObjectEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    EditObject(id);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectEdit_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        protected void ChildObjectDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    DuplicateObject(id);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectDuplicate_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        protected void ChildObjectAppend_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    AppendObject(id);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectAdd_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        protected void ChildObjectInsertAbove_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    InsertObjectAbove(id);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectInsertAbove_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        protected void ChildObjectInsertBelow_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    InsertObjectBelow(id);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectInsertBelow_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        protected void ChildObjectDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView.SelectedRows != null)
                {
                    uint id = (ChildObjectListGridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    // The result of DeleteObject triggers no further action here.
                    if (DeleteObject(id))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectDelete_Click!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        
        /// <summary>
        /// Filter cells keep the grid's own context menu. Every other element gets the child object
        /// row menu built in Load.
        /// </summary>
        protected void ChildObjectGridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            try
            {
                if (e.ContextMenuProvider is GridFilterCellElement)
                {
                }
                else
                {
                    e.ContextMenu = childObjectRowContextMenu.DropDown;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectGridView_ContextMenuOpening!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        
        // override method
        protected virtual void EditObject(uint objectID) { }
        // override method
        protected virtual void DuplicateObject(uint objectID) { }
        // override method
        protected virtual void AppendObject(uint objectID) { }
        // override method
        protected virtual void InsertObjectAbove(uint objectID) { }
        // override method
        protected virtual void InsertObjectBelow(uint objectID) { }
        // override method
        protected virtual bool DeleteObject(uint objectID) { return false; }
        #endregion ObjectManagement

        #region CollapsiblePanel_SizeHandling
        /// <summary>
        /// Keeps the expanded child list panel 30 pixels taller than its grid, so a 200-pixel grid
        /// gives a 230-pixel panel. A collapsed panel is not resized.
        /// </summary>
        protected void ChildObjectListGridView_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGridView != null && ChildObjectListCollapsiblePanel != null)
                {
                    int height = ChildObjectListGridView.Height + 30;
                    if (ChildObjectListCollapsiblePanel.IsExpanded)
                        ChildObjectListCollapsiblePanel.Height = height;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectListGridView_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // ChildObjectListGridView_SizeChanged
        
        /// <summary>
        /// Before the child panel expands, shows the grid and sets the panel's cached bounds height
        /// to grid height + 30, so it expands to fit the current grid. The grid's maximum width
        /// follows the panel width.
        /// </summary>
        protected void ChildObjectListCollapsiblePanel_Expanding(object sender, CancelEventArgs e)
        {
            try
            {
                if (ChildObjectListGridView != null && ChildObjectListCollapsiblePanel != null)
                {
                    if (!ChildObjectListGridView.Visible)
                        ChildObjectListGridView.Show();

                    int height = ChildObjectListGridView.Height + 30;
                    ChildObjectListCollapsiblePanel.OwnerBoundsCache = new Rectangle(ChildObjectListCollapsiblePanel.Location,
                        new Size(ChildObjectListCollapsiblePanel.OwnerBoundsCache.Width, height));
                    ChildObjectListGridView.MaximumSize = new Size(ChildObjectListCollapsiblePanel.Width, ChildObjectListGridView.MaximumSize.Height);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectListCollapsiblePanel_Expanding!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        
        /// <summary>
        /// Makes the group box 30 pixels taller than the collapsible panel. With the grid handler
        /// this chains to grid 200, panel 230, group box 260.
        /// </summary>
        protected void ChildObjectListCollapsiblePanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (ChildObjectListGroupBox != null)
                {
                    ChildObjectListGroupBox.Height = (sender as RadCollapsiblePanel).Height + 30;
                }

                if (ChildObjectListGridView != null)
                    ChildObjectListGridView.MaximumSize = new Size(ChildObjectListCollapsiblePanel.Width, ChildObjectListGridView.MaximumSize.Height);

            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectListCollapsiblePanel_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        
        /// <summary>
        /// Passes the child list group box's size on to the rest of the layout. Without symbols the
        /// upper split panel ends 10 pixels below the group box. With symbols the symbol group box
        /// is moved below it instead.
        /// </summary>
        protected void ChildObjectListGroupBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (SymbolGroupBox == null) // a CFlow has no symbols
                {
                    // Example: a group box at Top 200 with Height 250 gives 460. With an upper
                    // panel 400 high, dHeight is 60, and the lower panel's absolute height also
                    // grows by 60.
                    int newHeight = ChildObjectListGroupBox.Top + ChildObjectListGroupBox.Height + 10;
                    int dHeight = newHeight - SplitPanelUpper.Height;
                    Size newSize = new Size(SplitPanelUpper.SizeInfo.AbsoluteSize.Width, newHeight);
                    SplitPanelUpper.SizeInfo.AbsoluteSize = newSize;
                    newSize = new Size(SplitPanelLower.SizeInfo.AbsoluteSize.Width, SplitPanelLower.SizeInfo.AbsoluteSize.Height + dHeight);
                    SplitPanelLower.SizeInfo.AbsoluteSize = newSize;
                    SetNewSplitContainerHeight();
                }
                else
                {   // Channel
                    // The 10-pixel gap matches the one used for the split panel bottom.
                    SymbolGroupBox.Top = ChildObjectListGroupBox.Top + ChildObjectListGroupBox.Height + 10;
                }

                // The collapsible panel stays 25 pixels narrower than its group box.
                ChildObjectListCollapsiblePanel.Width = ChildObjectListGroupBox.Width - 25;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectListGroupBox_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Moves the symbol group box under the list group box when there is one, then runs the
        /// size handler so the split panels or symbol position are updated as well.
        /// </summary>
        protected void ChildObjectListGroupBox_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                if (SymbolGroupBox == null)
                {
                    // a CFlow has no symbols
                }
                else
                {
                    SymbolGroupBox.Top = ChildObjectListGroupBox.Top + ChildObjectListGroupBox.Height + 10;
                }

                ChildObjectListGroupBox_SizeChanged(sender, e);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::ChildObjectListGroupBox_PositionChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Shows the symbol user control before the panel expands. It needs SymbolUserControl
        /// overridden whenever the grid and panel are.
        /// </summary>
        protected void SymbolListCollapsiblePanel_Expanding(object sender, CancelEventArgs e)
        {
            try
            {
                if (SymbolGridView != null && SymbolCollapsiblePanel != null)
                {
                    if (!SymbolUserControl.Visible)
                        SymbolUserControl.Show();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::SymbolListCollapsiblePanel_Expanded!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }
        protected void SymbolListCollapsiblePanel_Expanded(object sender, EventArgs e)
        {
            try
            {
                if (SymbolGridView != null && SymbolCollapsiblePanel != null)
                {
                    SymbolGridView.Height = SymbolGridViewHeight;
                    // A zero width in MaximumSize means no width limit, so only the height is
                    // capped at 300.
                    SymbolGridView.MaximumSize = new Size(0, 300);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::SymbolListCollapsiblePanel_Expanded!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Keeps the expanded symbol panel 30 pixels taller than the symbol user control. The
        /// sender must be a UserControlDrvSymbols.
        /// </summary>
        protected void UserControlDrvSymbols_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (SymbolCollapsiblePanel != null && SymbolCollapsiblePanel.IsExpanded)
                    SymbolCollapsiblePanel.Height = (sender as UserControlDrvSymbols).Height + 30;


            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::userControlDrvSymbols_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }   // userControlDrvSymbols_SizeChanged

        /// <summary>
        /// The symbol group box gets panel height + 30, and the user control stays 2 pixels
        /// narrower than the panel.
        /// </summary>
        protected void SymbolCollapsiblePanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (SymbolGroupBox != null)
                {
                    SymbolGroupBox.Height = (sender as RadCollapsiblePanel).Height + 30;
                }
                SymbolUserControl.Width = SymbolCollapsiblePanel.Width - 2;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::SymbolCollapsiblePanel_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }   // SymbolCollapsiblePanel_SizeChanged

        /// <summary>
        /// Sets the upper split panel to end 10 pixels below the symbol group box and changes the
        /// lower panel's absolute height by the same difference, as
        /// ChildObjectListGroupBox_SizeChanged does. Then the container height is recalculated.
        /// </summary>
        protected void SymbolGroupBox_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                int newHeight = SymbolGroupBox.Top + SymbolGroupBox.Height + 10;
                int dHeight = newHeight - SplitPanelUpper.Height;
                Size newSize = new Size(SplitPanelUpper.SizeInfo.AbsoluteSize.Width, newHeight);
                SplitPanelUpper.SizeInfo.AbsoluteSize = newSize;
                newSize = new Size(SplitPanelLower.SizeInfo.AbsoluteSize.Width, SplitPanelLower.SizeInfo.AbsoluteSize.Height + dHeight);
                SplitPanelLower.SizeInfo.AbsoluteSize = newSize;
                SetNewSplitContainerHeight();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::SymbolGroupBox_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // SymbolGroupBox_LocationChanged

        /// <summary>
        /// Does the same split-panel resize as the location handler, then matches the symbol
        /// collapsible panel and dock-window button to the group box width.
        /// </summary>
        protected void SymbolGroupBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                int newHeight = SymbolGroupBox.Top + SymbolGroupBox.Height + 10;
                int dHeight = newHeight - SplitPanelUpper.Height;
                Size newSize = new Size(SplitPanelUpper.SizeInfo.AbsoluteSize.Width, newHeight);
                SplitPanelUpper.SizeInfo.AbsoluteSize = newSize;
                newSize = new Size(SplitPanelLower.SizeInfo.AbsoluteSize.Width, SplitPanelLower.SizeInfo.AbsoluteSize.Height + dHeight);
                SplitPanelLower.SizeInfo.AbsoluteSize = newSize;
                SetNewSplitContainerHeight();
                SymbolCollapsiblePanel.Width = SymbolGroupBox.Width - 25;
                // Keeps the button 12 pixels from the group box's right edge. An 800-pixel box and
                // a 24-pixel button give Left 764.
                SymbolDockWindowButton.Left = SymbolGroupBox.Width - SymbolDockWindowButton.Width - 12;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::SymbolGroupBox_SizeChanged!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   // SymbolGroupBox_SizeChanged

        /// <summary>
        /// Runs on every size change, including expand and collapse. It resizes the group box
        /// (panel + 30), recalculates the container height, makes the timer match the expanded
        /// state and raises the display-state event.
        /// </summary>
        protected void StatisticsCollapsiblePanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                StatisticsGroupBox.Height = (sender as RadCollapsiblePanel).Height + 30;
                
                SetNewSplitContainerHeight();

                // trigger next live value update
                if (StatisticsCollapsiblePanel.IsExpanded)
                {
                    StatisticsTimer.Start();
                }
                else
                {
                    StatisticsTimer.Stop();
                }

                // Subscribers are notified here, and again from the Expanded and Collapsed
                // handlers.
                OnStatisticPanelDisplayStateChanged();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::StatisticsCollapsiblePanel_SizeChanged", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }   // StatisticsCollapsiblePanel_SizeChanged

        /// <summary>
        /// Expanding starts the live-value timer, and collapsing stops it.
        /// </summary>
        protected void StatisticsCollapsiblePanel_Expanded(object sender, EventArgs e)
        {
            try
            {
                StatisticsTimer.Start();
                OnStatisticPanelDisplayStateChanged();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::StatisticsCollapsiblePanel_Expanded!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }   // StatisticsCollapsiblePanel_Expanded

        protected void StatisticsCollapsiblePanel_Collapsed(object sender, EventArgs e)
        {
            try
            {
                StatisticsTimer.Stop();
                OnStatisticPanelDisplayStateChanged();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dr = RadMessageBox.Show(this, "Runtime error in BaseCfgForm::StatisticsCollapsiblePanel_Collapsed!", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }   // StatisticsCollapsiblePanel_Collapsed

        /// <summary>
        /// Sets the split container height to fit the lower panel's lowest-starting control, but
        /// never below the container's parent height. Then it scrolls by about the size of the
        /// change.
        /// </summary>
        protected void SetNewSplitContainerHeight()
        {
            #region Height...
            // determine lowest y-coord (max) element of lower split panel
            int newHeight;
            int lowestY = 0;
            int dHeigth = 0;
            int dPos = 0;
            Control lowestControl = null;

            // As in Shown, only a control with Top above 0 is picked, so the lower panel needs
            // such a control.
            foreach (Control control in SplitPanelLower.Controls)
            {
                if (lowestY < control.Top)
                {
                    lowestY = control.Top;
                    lowestControl = control;
                }
            }

            // Example: splitter 4, upper panel 430, lowest control at Top 500 with Height 200
            // gives 4 + 430 + 500 + 200 + 10 = 1144.
            newHeight = SplitContainer.SplitterWidth + SplitPanelUpper.Height + lowestControl.Top + lowestControl.Height + 10;

            // do not let the splitContainer be smaller than its parent
            if (SplitContainer.Parent.Height > newHeight)
                newHeight = SplitContainer.Parent.Height;

            // With no height change there is nothing to resize or scroll.
            if (SplitContainer.Height != newHeight)
            {
                if (SplitContainer.Height > newHeight)
                {
                    dPos = newHeight - SplitContainer.Height;
                    // The change is turned into scroll-bar large steps with integer division plus
                    // one. Growing by 95 with LargeChange 30 gives 95 / 30 + 1 = 4 steps.
                    // Shrinking by 95 gives -3 + 1 = -2.
                    dHeigth = dPos / radVScrollBar1.LargeChange + 1;
                }
                else
                {
                    dPos = newHeight - SplitContainer.Height;
                    dHeigth = dPos / radVScrollBar1.LargeChange + 1;
                }
                // adjust the split container size
                SplitContainer.Size = new Size(SplitContainer.Width, newHeight);
                // A positive step count scrolls toward the end and a negative one goes to
                // PerformLargeDecrement. Zero scrolls nothing.
                if (dHeigth > 0)
                    radVScrollBar1.PerformLargeIncrement(dHeigth);
                else if (dHeigth < 0)
                    radVScrollBar1.PerformLargeDecrement(dHeigth);
            }
            #endregion Height...
        }   // setNewSplitContainerHeight();
        #endregion CollapsiblePanel_SizeHandling

        #region Form_SizeHandling
        #region ProtectedMethod
        /// <summary>
        /// Shows the vertical scroll bar when the split container is taller than the base panel,
        /// narrows the container to make room, and sets the scroll range to the overflow plus the
        /// first arrow button's height.
        /// </summary>
        private void CheckForVerticalScrollBar()
        {
            if (!this.DesignMode)
            {
                // check if splitContainer exceeds display size
                if (SplitContainer.Top >= 0)
                {
                    // The bar is only hidden while the container is not scrolled (Top >= 0). Once
                    // scrolled, the bar stays visible and only its range is updated.
                    if (BasePanel.Height < SplitContainer.Height)
                    {
                        radVScrollBar1.Visible = true;
                        SplitContainer.Width = BasePanel.Width - radVScrollBar1.Width;
                        // Example: a 1500-pixel container in a 1070-pixel panel with an 18-pixel
                        // arrow button gives a maximum of 448.
                        radVScrollBar1.Maximum = SplitContainer.Size.Height - BasePanel.Size.Height + radVScrollBar1.ScrollBarElement.FirstButton.Size.Height;
                    }
                    else
                    {
                        radVScrollBar1.Visible = false;
                        SplitContainer.Width = BasePanel.Width;
                    }
                    BasePanel.Invalidate();
                }
                else
                {
                    radVScrollBar1.Visible = true;
                    radVScrollBar1.Maximum = SplitContainer.Size.Height - BasePanel.Size.Height + radVScrollBar1.ScrollBarElement.FirstButton.Size.Height;
                }
            }
        }
        #endregion ProtectedMethod

        /// <summary>
        /// Repaints a split panel after it scrolls.
        /// </summary>
        void SplitPanel_Scroll(object sender, ScrollEventArgs e)
        {
            (sender as SplitPanel).Invalidate();
        }

        /// <summary>
        /// Sizes the split container to hold the lower panel's lowest control bottom plus 10
        /// pixels. If that content already fits the lower panel, the container grows to at least
        /// the base panel height.
        /// </summary>
        void SplitPanelLower_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                int highestBottom = 0;
                foreach (Control control in SplitPanelLower.Controls)
                {
                    if (highestBottom < control.Top + control.Height)
                    {
                        highestBottom = control.Top + control.Height;
                    }
                }
                // Unlike SetNewSplitContainerHeight, this uses the largest bottom edge (Top +
                // Height), so the tallest control counts even if another one starts lower.
                int splitContainerLowerTotalHeigth = SplitContainer.SplitterWidth + SplitPanelUpper.Height + highestBottom + 10;

                // Content that overflows the lower panel always sets the container to the computed
                // height, even when that is smaller than the base panel.
                if (highestBottom > SplitPanelLower.Height)
                {
                    SplitContainer.Height = splitContainerLowerTotalHeigth;
                }
                else
                {
                    if (splitContainerLowerTotalHeigth < BasePanel.Height)
                    {
                        SplitContainer.Height = BasePanel.Height;
                    }
                    else
                    {
                        SplitContainer.Height = splitContainerLowerTotalHeigth;
                    }
                }
                CheckForVerticalScrollBar();
            }
        }

        /// <summary>
        /// Keeps the split container at least as tall as the base panel. Setting Height raises this
        /// handler again, and that second pass takes the else branch and updates the scroll bar.
        /// </summary>
        private void SplitContainer_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (SplitContainer.Height < BasePanel.Height)
                {
                    SplitContainer.Height = BasePanel.Height;
                    // The lower panel takes the container height minus the splitter only.
                    SplitPanelLower.Height = SplitContainer.Height - SplitContainer.SplitterWidth;
                    SplitPanelLower.Invalidate();
                }
                else
                {
                    CheckForVerticalScrollBar();
                }
            }
        }   // SplitContainer_SizeChanged

        /// <summary>
        /// Reacts to a resize of the visible area. It pins a scrolled container so its bottom
        /// aligns with the panel, fills the panel if the container is shorter, updates the scroll
        /// bar and then fits the container width.
        /// </summary>
        private void BasePanel_SizeChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Example: a panel 900 high and a container 1500 high scrolled to Top -700 are
                // reset to Top -600, so no gap is left under the content.
                if (BasePanel.Height <= SplitContainer.Height && SplitContainer.Top < 0)
                {
                    SplitContainer.Top = BasePanel.Height - SplitContainer.Height;
                }


                if (BasePanel.Height > SplitContainer.Height)
                    SplitContainer.Height = BasePanel.Height;

                CheckForVerticalScrollBar();

                int highestRight = 0;
                Control controlLeft = null;

                // Finds the rightmost control edge in both split panels. The container is narrowed
                // for the scroll bar only while that still leaves room for this edge.
                foreach (Control control in SplitPanelUpper.Controls)
                {
                    if (highestRight < control.Left + control.Width)
                    {
                        highestRight = control.Left + control.Width;
                        controlLeft = control;
                    }
                }
                foreach (Control control in SplitPanelLower.Controls)
                {
                    if (highestRight < control.Left + control.Width)
                    {
                        highestRight = control.Left + control.Width;
                        controlLeft = control;
                    }
                }

                if (radVScrollBar1.Visible)
                {
                    if ((BasePanel.Width - radVScrollBar1.Width) > highestRight)
                        SplitContainer.Width = BasePanel.Width - radVScrollBar1.Width;

                }
                else
                {
                    SplitContainer.Width = BasePanel.Width;
                }
            }
        }   // BasePanel_SizeChanged

        /// <summary>
        /// Scrolling moves the whole split container up. A scroll value of 200 puts its Top at
        /// -200.
        /// </summary>
        private void radVScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            SplitContainer.Top = -radVScrollBar1.Value;
        }

        /// <summary>
        /// One wheel notch moves one large step (LargeChange, 30 pixels from the designer). A
        /// positive delta (wheel up) scrolls toward the top.
        /// </summary>
        private void radVScrollBar1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                radVScrollBar1.PerformLargeDecrement(1);
            }
            else
            {
                radVScrollBar1.PerformLargeIncrement(1);
            }
        }

        /// <summary>
        /// Keeps every group box that the subclass reports 63 pixels narrower than the form.
        /// </summary>
        private void BaseCfgForm_SizeChanged(object sender, EventArgs e)
        {
            List<RadGroupBox> radGroupBoxes = new List<RadGroupBox>();

            GetAllGroupBoxesOfForm(ref radGroupBoxes);

            if (radGroupBoxes != null)
            {
                foreach (RadGroupBox radGroupBox in radGroupBoxes)
                {
                    // The default GetAllGroupBoxesOfForm adds nothing, so without an override the
                    // loop does nothing.
                    radGroupBox.Width = this.Width - 63;
                }
            }
        }   // BaseCfgForm_SizeChanged

        /// <summary>
        /// Wired in Load. A subclass can react to splitter moves here.
        /// </summary>
        protected virtual void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e) { }

        /// <summary>
        /// A subclass adds its group boxes to the list passed in, so BaseCfgForm_SizeChanged can
        /// resize them.
        /// </summary>
        public virtual void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes) { }
        #endregion Form_SizeHandling

        #region IDispose
        /// <summary>
        /// Releases unmanaged resources and optionally releases managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns the context menu image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion IDispose

        #region WinFormsDesignerGenerated
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Scrolls the split container by moving its Top. Its LargeChange sets both the wheel step
        /// and the unit for SetNewSplitContainerHeight.
        /// </summary>
        private Telerik.WinControls.UI.RadVScrollBar radVScrollBar1;
        /// <summary>
        /// The fixed viewport that fills the form. Its height is compared with the split
        /// container's to decide whether scrolling is needed.
        /// </summary>
        protected Telerik.WinControls.UI.RadPanel BasePanel;
        /// <summary>
        /// Images for the child row context menu, picked by index when the menu is built in Load.
        /// </summary>
        private System.Windows.Forms.ImageList imageListChildObjectContextMenu;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseCfgForm));
            this.BasePanel = new Telerik.WinControls.UI.RadPanel();
            this.radVScrollBar1 = new Telerik.WinControls.UI.RadVScrollBar();
            this.imageListChildObjectContextMenu = new System.Windows.Forms.ImageList(this.components);
            
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radVScrollBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.radVScrollBar1);
            this.BasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BasePanel.Location = new System.Drawing.Point(0, 0);
            this.BasePanel.Name = "BasePanel";
            this.BasePanel.Size = new System.Drawing.Size(1665, 1070);
            this.BasePanel.TabIndex = 0;
            // 
            // radVScrollBar1
            // 
            this.radVScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.radVScrollBar1.LargeChange = 30;
            this.radVScrollBar1.Location = new System.Drawing.Point(1642, 0);
            this.radVScrollBar1.Name = "radVScrollBar1";
            this.radVScrollBar1.Size = new System.Drawing.Size(23, 1070);
            this.radVScrollBar1.SmallChange = 10;
            this.radVScrollBar1.TabIndex = 0;
            // 
            // imageListChildObjectContextMenu
            // 
            this.imageListChildObjectContextMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChildObjectContextMenu.ImageStream")));
            this.imageListChildObjectContextMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListChildObjectContextMenu.Images.SetKeyName(0, "Insert above_16x16.png");
            this.imageListChildObjectContextMenu.Images.SetKeyName(1, "Insert below_16x16.png");
            this.imageListChildObjectContextMenu.Images.SetKeyName(2, "Append_24x24.png");
            this.imageListChildObjectContextMenu.Images.SetKeyName(3, "Delete_24x24.png");
            this.imageListChildObjectContextMenu.Images.SetKeyName(4, "Edit_24x24.png");
            this.imageListChildObjectContextMenu.Images.SetKeyName(5, "Duplicate_24x24.png");

            // 
            // BaseCfgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1665, 1070);
            this.Controls.Add(this.BasePanel);
            this.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BaseCfgForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "BaseCfgForm";
            this.Load += new System.EventHandler(this.BaseCfgForm_Load);
            this.Shown += new System.EventHandler(this.BaseCfgForm_Shown);

            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radVScrollBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.SizeChanged += new System.EventHandler(this.BaseCfgForm_SizeChanged);

        }   // InitializeComponent

        #endregion WinFormsDesignerGenerated

    } // class BaseCfgForm

} // namespace Userinterface
