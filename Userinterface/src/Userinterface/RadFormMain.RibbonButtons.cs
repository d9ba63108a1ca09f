/*
 * Handles the main form's ribbon and options events: starting and stopping the driver through
 * velriRo, expanding or collapsing the object tree, hosting option and about pages inside split
 * panels, and opening help. When the object tree gains focus, it packs its six context-menu
 * actions into a CommonRibbonActionDelegates and sets it as ActiveRibbonContext, so the ribbon's
 * shared edit, duplicate, append, insert and delete buttons act on the tree. Most handlers share
 * one failure pattern: the exception goes to errorLogger and a short error line goes to the log
 * viewer, so the exception does not leave the click handler.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Export;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.RadDock;
using Telerik.WinControls.UI.Data;

using IxroTra;

namespace Userinterface
{
    public partial class RadFormMain : IFormUpdate
    {

        /// <summary>
        /// Pairs a sender name with a message text; both properties stay settable after
        /// construction.
        /// </summary>
        private class WaitMessageListEntry
        {
            public string Sender { get; set; }
            public string MessageText { get; set; }

            public WaitMessageListEntry(string sender, string messageText)
            {
                Sender = sender;
                MessageText = messageText;
            }
        }

        /// <summary>
        /// Entry kinds for Write2LogViewer; each member has an explicit value, so reordering the
        /// members does not change their numbers.
        /// </summary>
        public enum LOG_ENTRY_TYPES
        {
            dummy = 0,
            error = 1,
            warning = 2,
            information = 3,
            fatal = 4,
            debug1 = 5,
            debug2 = 6,
            debug3 = 7
        }

        private delegate void InitializeTreeViewAndStartDialogHelper();
        private delegate void StatusHelper(string txt);
        private delegate void TreeViewNodeUpdateHelper(RadTreeNode node, int imageIndex);
        private delegate void TreeViewUpdateHelper();
        private delegate void Write2LogViewerHelper(LOG_ENTRY_TYPES type, string txt);
        private delegate void WriteWaitHelper(string txt);

        private void ribbonActionToggleButtonDriverStart_Click(object sender, EventArgs e)
        {
            try {
                // If StartDriver throws, the license loop below is skipped and only the error is
                // logged.
                velriRo.StartDriver();

                // After a successful start, each channel whose LicensedNum is zero gets its own
                // modal warning, so two unlicensed channels mean two message boxes shown one after
                // the other.
                foreach(CHFBChannel channel in velriRo.ChannelList) {
                    if(channel.LicensedNum == 0) {
                        // The text is HTML-formatted for RadMessageBox, with the channel name set
                        // in a larger font inside a span.
                        RadMessageBox.Show(this, 
                                           String.Format("<html>Channel <span style=\"font-size:11\">{0}:</span> No appropriate license extension found for the selected communication way!<html>", channel.Name), 
                                           "Driver start", 
                                           MessageBoxButtons.OK, 
                                           RadMessageIcon.Exclamation);
                    }
                }
            }
            catch(System.Exception ex) {
                // LogException receives the full exception with an empty extra message; the viewer
                // line only points the user to the log file.
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDriverStart_Click!\nSee Log File for detailed information");
            }
        }

        private void ribbonActionToggleButtonDriverStop_Click(object sender, EventArgs e)
        {

            try {
                velriRo.StopDriver();
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDriverStop_Click!\nSee Log File for detailed information");
            }
        }

        private void treeViewCommandBarDropDownListView_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            try {
                // Position is the entry the user picked: 0 collapses each child of the first root
                // node, 1 expands each of them. If the tree has no root node, Nodes[0] throws and
                // the exception is logged instead.
                switch(e.Position) {
                case 0:
                    foreach(RadTreeNode item in this.treeViewObjects.Nodes[0].Nodes) {
                        item.Collapse(true);
                    }
                
                    break;
                case 1:
                    foreach(RadTreeNode item in this.treeViewObjects.Nodes[0].Nodes) {
                        item.Expand();
                    }
                
                    break;
                case 2:
                
                    break;
                }
                // Cancelling every change keeps the list's selection where it was, so the
                // drop-down works as a command menu rather than a stored choice, and the same
                // entry can be picked again.
                e.Cancel = true;
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:treeViewCommandBarDropDownListView_SelectedIndexChanging!\nSee Log File for detailed information");
            }
        }

        public void SendDefaultConfigFilePathToServer(string configFilePath)
        {
            // The value goes straight to velriRo; nothing here checks it for null or for the path
            // existing.
            velriRo.CurrentDefaultConfigFilePath = configFilePath;
        }

        public void SendDefaultConfigFileNameToServer(string configFileName)
        {
            velriRo.CurrentDefaultConfigFileName = configFileName;
        }

        private void BtnOptionsSetupPaths_Click(object sender, EventArgs e)
        {
            // Each options button replaces whatever page the right panel shows with a fresh page
            // built around this form, Logger and velriRo.
            splitPanelOptionsRight.Controls.Clear();

            FormOptionsSetupPaths formOptionsSetupPaths = new FormOptionsSetupPaths(this, Logger, velriRo);
            // A form must have TopLevel set to false before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            formOptionsSetupPaths.TopLevel = false;
            splitPanelOptionsRight.Controls.Add(formOptionsSetupPaths);
            // Initialize runs after the page is parented to the panel and before it is shown.
            formOptionsSetupPaths.Initialize();
            formOptionsSetupPaths.Show();
        }

        private void BtnOptionsSetupAdvanced_Click(object sender, EventArgs e)
        {
            splitPanelOptionsRight.Controls.Clear();

            FormOptionsSetupAdvanced formOptionsSetupAdvanced = new FormOptionsSetupAdvanced(this, Logger, velriRo);
            formOptionsSetupAdvanced.TopLevel = false;
            splitPanelOptionsRight.Controls.Add(formOptionsSetupAdvanced);
            formOptionsSetupAdvanced.Initialize();
            formOptionsSetupAdvanced.Show();
        }

        private void BtnOptionsSetupLogging_Click(object sender, EventArgs e)
        {
            splitPanelOptionsRight.Controls.Clear();

            FormOptionsSetupLogging formOptionsSetupLogging = new FormOptionsSetupLogging(this, Logger, velriRo);
            formOptionsSetupLogging.TopLevel = false;
            splitPanelOptionsRight.Controls.Add(formOptionsSetupLogging);
            formOptionsSetupLogging.Initialize();
            formOptionsSetupLogging.Show();
        }

        private void buttonHelpAbout_Click(object sender, EventArgs e)
        {
            // The about page is embedded the same way as the option pages, but its constructor
            // takes no arguments and it has no Initialize step.
            splitPanelHelpRight.Controls.Clear();

            FormHelpAbout formHelpAbout = new FormHelpAbout();
            formHelpAbout.TopLevel = false;
            splitPanelHelpRight.Controls.Add(formHelpAbout);
            formHelpAbout.Show();
        }

        private void ribbonBtnHelpAbout_Click(object sender, EventArgs e)
        {
            FormHelpAbout formHelpAbout = new FormHelpAbout();
            // Unlike buttonHelpAbout_Click, this shows the about form as a modal dialog centered
            // over the main form, blocking it until closed.
            formHelpAbout.StartPosition = FormStartPosition.CenterParent;
            formHelpAbout.ShowDialog(this);
        }

        private void ribbonBtnOnlineHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file named by SOLNENIA_HELP_FILE_NAME with an empty topic key.
            Help.ShowHelp(this, SOLNENIA_HELP_FILE_NAME, "");
        }

        private void ribbonHelpBtnICSHomepage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.galvavan.example");
        }

        private void treeViewObjects_Enter(object sender, System.EventArgs e)
        {
            // The name is the bar label carried along with the handlers; a new delegate set is
            // built on every Enter.
            CommonRibbonActionDelegates ribbonAction = new CommonRibbonActionDelegates("Object Tree Actions");
            ribbonAction.RibbonActionButtonEdit_Click = radContextMenuTreeView_Edit;
            ribbonAction.RibbonActionButtonDuplicate_Click = radContextMenuTreeView_Duplicate;
            ribbonAction.RibbonActionButtonAppend_Click = radContextMenuTreeView_Append;
            ribbonAction.RibbonActionButtonInsertAbove_Click = radContextMenuTreeView_InsertAbove;
            ribbonAction.RibbonActionButtonInsertBelow_Click = radContextMenuTreeView_InsertBelow;
            ribbonAction.RibbonActionButtonDelete_Click = radContextMenuTreeView_Delete;

            // Assigning ActiveRibbonContext is what rebinds the ribbon's shared action buttons to
            // the tree; whatever context was set before is replaced.
            ActiveRibbonContext = ribbonAction;
        }

        /// <summary>
        /// Each of the six wrappers forwards to the matching tree context-menu handler and turns
        /// any exception into a log-file entry plus a log viewer line, so an error in a ribbon
        /// action does not propagate out of the click.
        /// </summary>
        private void radContextMenuTreeView_Edit(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectEdit_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonEdit_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_Duplicate(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectDuplicate_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDuplicate_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_Append(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectAppend_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonAppend_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_InsertAbove(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectInsertAbove_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonInsertAbove_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_InsertBelow(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectInsertBelow_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonInsertBelow_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_Delete(object sender, System.EventArgs e){
            try {
                radContextMenuTreeView_ObjectDelete_Click(sender, e);
            }
            catch(System.Exception ex) {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDelete_Click!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Frees the designer-created components container only on an explicit dispose, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
