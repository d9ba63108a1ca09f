/*
 * Validates data block edits in the grid, forwards the grid's context menu and ribbon actions to
 * parent, and shows device statistics on this device configuration form. When the block write mode
 * drop-down changes, the new item text is mapped to flags, then to a mode number, and checked
 * against the data block that parent returns for the row's ID; a failed check cancels the change.
 * Most context menu overrides ignore their argument and pass the first selected row's object ID to
 * parent. A timer queues a statistics read while the statistics panel is expanded.
 * ProcessStatisticsObject copies a device's counters into the text boxes.
 */
using IxroTra;
using Telerik.WinControls.UI;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls;

namespace Userinterface
{
    public partial class FormDevCfg_Common : Userinterface.BaseCfgForm
    {
        #region Datablock radGridView Events

        #region Peculiarities of the programming
        // RadDropDown - RadDropDown lacks the OnValidating method and a property for the currently edited value.
        //               Therefore the data source for the grid is validated in the "SelectedIndexChanging" event.
        //               WHen the editor goes out of focus, the event is triggered twice. First the event is called on the old 
        //               selection, then it is called again for the new value.
        //
        #endregion
        private void radGridViewDataBlocks_SelectedIndexChanging( object sender, PositionChangingCancelEventArgs e )
        {
            // Any exception cancels the grid edit, so the attempted value is dropped, and is
            // logged and reported.
            try
            {
                // Nothing is checked while the drop-down has no selected item.
                if( ( sender as RadDropDownListEditorElement ).SelectedItem != null )
                {
                    // The row's Tag supplies only the DrvObjectID; the object actually validated
                    // is the one parent returns for that ID.
                    CHFBDataBlock dataBlock = radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock;
                    dataBlock = (CHFBDataBlock)parent.GetObjectByID( dataBlock.DrvObjectID );

                    // If parent finds no object, the error is logged and shown, but e.Cancel stays
                    // false, so the selection change goes through.
                    if( dataBlock != null )
                    {
                        // A negative position means no item is targeted, so there is nothing to
                        // validate.
                        if( e.Position >= 0 )
                        {
                            // Only the block write mode column is validated; changes in other
                            // drop-down columns are accepted unchecked.
                            switch( radGridViewDataBlocks.CurrentCell.ColumnInfo.Name )
                            {
                                case CN_DB_BW_MODE:
                                    CHFBDataBlock.BlockWriteModeFlags_t blockWriteModeFlags;
                                    // The item at the new position is looked up by its display
                                    // text. Unknown text leaves the switch without cancelling, so
                                    // the change is accepted.
                                    if( !CHFBDataBlock.BlockWriteMode_Name2FlagDictionary.TryGetValue( ( sender as RadDropDownListEditorElement ).Items[e.Position].Text, out blockWriteModeFlags ) )
                                    {
                                        break;
                                    }

                                    CHFBDataBlock.BlockWriteModeNum_t blockWriteModeNum;
                                    // Reverse lookup from flags to mode number. If no number
                                    // matches, the change is likewise accepted.
                                    if( !CHFBDataBlock.BlockWriteMode_Num2FlagDictionary.TryGetKey( blockWriteModeFlags, out blockWriteModeNum ) )
                                    {
                                        break;
                                    }

                                    // The property is named through a lambda and the candidate
                                    // number is passed separately. A rejection sets e.Cancel, so
                                    // the drop-down keeps its previous item.
                                    if( !dataBlock.ValidatePropertyValue<CHFBDataBlock.BlockWriteModeNum_t>( true, () => dataBlock.BlockWriteModeNum, blockWriteModeNum ) )
                                    {
                                        RadMessageBox.Show( this, "Block write mode is invalid!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1 );
                                        e.Cancel = true;
                                    }
                                    break;
                            }

                        }
                    }
                    else
                    {
                        string message = string.Format( "Runtime error in FormDevCfg_Comon::radGridViewDataBlocks_SelectedIndexChanging! Channel object is null!" );
                        logger.LogError( message );
                        System.Windows.Forms.DialogResult resultOK = RadMessageBox.Show( this, message, "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1 );
                    }
                }

            }
            catch( Exception exc )
            {
                // Cancelling before the modal box opens takes the grid out of edit mode with the
                // old value intact.
                radGridViewDataBlocks.CancelEdit();
                logger.LogException( exc );
                System.Windows.Forms.DialogResult resultOK = RadMessageBox.Show( this, "Runtime error in FormDevCfg_Comon::radGridViewDataBlocks_SelectedIndexChanging!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1 );
            }

        }


        #endregion


        #region Datablock context menu events

        #region CHFBFormBase events

        /// <summary>
        /// Moves the specified datablock above or below the target datablock.
        /// </summary>
        /// <param name="moveHandle">Datablock to move.</param>
        /// <param name="insertBefore">Above or below the target datablock.</param>
        /// <param name="targetHandle">Target datablock.</param>
        protected override bool MoveObjectInVELRIRO( int moveHandle, bool insertBefore, int targetHandle )
        {
            // The device performs the move; its result is returned unchanged.
            return device.MoveDataBlock( moveHandle, insertBefore, targetHandle );
        }

        /// <summary>
        /// Overloads the base class member to jump to the data block editor form when editing a data block.
        /// </summary>
        /// <param name="objectID">Not used.</param>
        protected override void EditObject( UInt32 objectID )
        {
            // objectID is ignored; the first selected row's object is opened. With no selection
            // nothing happens.
            if( radGridViewDataBlocks.SelectedRows != null && radGridViewDataBlocks.SelectedRows.Count > 0 )
                parent.EditDataBlock( ( radGridViewDataBlocks.SelectedRows[0].Tag as CHFBObjectBase ).DrvObjectID );

        }

        /// <summary>
        /// Like EditObject, this ignores objectID, uses the first selected row and does nothing
        /// without a selection.
        /// </summary>
        protected override void DuplicateObject( UInt32 objectID )
        {
            if( radGridViewDataBlocks.SelectedRows != null && radGridViewDataBlocks.SelectedRows.Count > 0 )
                parent.DuplicateDataBlock( ( radGridViewDataBlocks.SelectedRows[0].Tag as CHFBObjectBase ).DrvObjectID );
        }

        protected override void AppendObject( UInt32 dataBlockObjectID )
        {
            // Integer division drops the last four digits. For example, 1230457 / 10000 = 123, and
            // 123 * 10000 = 1230000, which is the ID handed to AddDataBlock. This local hides the
            // deviceID member used by the insert methods.
            UInt32 deviceID = dataBlockObjectID / 10000 * 10000;
            parent.AddDataBlock( deviceID );
        }

        /// <summary>
        /// objectID is ignored. The first selected row is the reference; with no selection, 0 is
        /// passed as the reference ID.
        /// </summary>
        protected override void InsertObjectAbove( UInt32 objectID )
        {
            if( radGridViewDataBlocks.SelectedRows != null && radGridViewDataBlocks.SelectedRows.Count > 0 )
                parent.InsertDataBlock( CHFBObjectBase.Add_Positions.above, deviceID, ( radGridViewDataBlocks.SelectedRows[0].Tag as CHFBObjectBase ).DrvObjectID );
            else
                parent.InsertDataBlock( CHFBObjectBase.Add_Positions.above, deviceID, 0 );
        }

        /// <summary>
        /// Mirrors InsertObjectAbove with the below position, including the 0 reference when
        /// nothing is selected.
        /// </summary>
        protected override void InsertObjectBelow( UInt32 objectID )
        {
            if( radGridViewDataBlocks.SelectedRows != null && radGridViewDataBlocks.SelectedRows.Count > 0 )
                parent.InsertDataBlock( CHFBObjectBase.Add_Positions.below, deviceID, ( radGridViewDataBlocks.SelectedRows[0].Tag as CHFBObjectBase ).DrvObjectID );
            else
                parent.InsertDataBlock( CHFBObjectBase.Add_Positions.below, deviceID, 0 );
        }

        protected override bool DeleteObject( UInt32 objectID )
        {
            // Unlike the other actions, this uses the objectID argument directly and returns
            // parent's result.
            return parent.DeleteDataBlock( objectID );
        }


        #endregion
        #endregion
        #region Events


        /// <summary>
        /// Periodically triggers a request to update of the device statistics
        /// if the statistics part is expanded.
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e )
        {
            // While the panel is collapsed, no request is queued, so no statistics reads are
            // issued.
            if( collapsiblePanelStatistics.IsExpanded )
            {
                // The request carries the device to read and this form, with no options and a null
                // final argument.
                OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(
                    OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics,
                    device,
                    this,
                    OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.None,
                    null );
                // Each tick adds one request to parent's shared statistics queue.
                parent.StatisticsRequestQueue.Add( request );
            }
        }

        /// <summary>
        /// Distributes received statistics to the controls.
        /// </summary>
        /// <param name="solneniaObject">Object to take the data from.</param>
        /// <param name="requestType">Must be ReadStatistics.</param>
        public override void ProcessStatisticsObject( CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType )
        {
            // Other request types are ignored, and the text boxes keep their last values.
            if( requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics )
            {
                // solneniaObject must be a CHFBDevice; every field below is read through a fresh
                // as-cast of it.
                txtStatRequests.Text = ( solneniaObject as CHFBDevice ).MsgTransmitCount.ToString();
                txtStatResponses.Text = ( solneniaObject as CHFBDevice ).MsgReceiveCount.ToString();
                txtStatTimeouts.Text = ( solneniaObject as CHFBDevice ).MsgTimeoutCount.ToString();
                txtStatRetries.Text = ( solneniaObject as CHFBDevice ).MsgRetryCount.ToString();
                txtStatErrors.Text = ( solneniaObject as CHFBDevice ).MsgErrorCount.ToString();
                txtStatOverruns.Text = ( solneniaObject as CHFBDevice ).PollOverrunCount.ToString();
                txtStatNoOfBlocks.Text = ( solneniaObject as CHFBDevice ).DataBlockCount.ToString();
                txtStatNoOfBytes.Text = ( solneniaObject as CHFBDevice ).DataBlockLength.ToString();
                txtStatDeviceInUse.Text = ( solneniaObject as CHFBDevice ).DeviceInUseStr;
                // Only the value 1 checks the box; every other value clears it.
                cbStatSwitchedDueToCommError.CheckState = ( ( solneniaObject as CHFBDevice ).SwitchedDueToCommError == 1 ? CheckState.Checked : CheckState.Unchecked );
                txtStatDemandedBytes.Text = ( solneniaObject as CHFBDevice ).ReqBytesCurr.ToString();
                txtStatDemandedFragments.Text = ( solneniaObject as CHFBDevice ).FragmentCount.ToString();
                txtStatTelesPerSec.Text = ( solneniaObject as CHFBDevice ).TelesPerSecond.ToString();
                txtStatBytesPerSec.Text = ( solneniaObject as CHFBDevice ).BytesPerSecond.ToString();
                txtStatPendWriteReqCur.Text = ( solneniaObject as CHFBDevice ).PendingWritesCurr.ToString();
                txtStatPendWriteReqMax.Text = ( solneniaObject as CHFBDevice ).PendingWritesMax.ToString();
                txtStatConnStateText.Text = ( solneniaObject as CHFBDevice ).ConnStateText;
                txtStatConnStateClass.Text = ( solneniaObject as CHFBDevice ).ConnStateClass.ToString();
                txtStatConnStateNum.Text = ( solneniaObject as CHFBDevice ).ConnStateNum.ToString();
            }
        }
        #endregion

        private void btnSymbolDocWindow_Click( object sender, EventArgs e )
        {
            // The dialog title is the device name followed by " Device Symbols". The channel's
            // driver object, the device and the symbol table from userControlDrvSymbols are passed
            // along.
            parent.ShowDrvSymbolDialog( string.Concat( device.Name, " Device Symbols" ), device.Channel.DrvObject, device, userControlDrvSymbols.SymbolTable );
        }

        /// <summary>
        /// Appends this form's five group boxes to the caller's list in a fixed order. The list is
        /// not cleared first.
        /// </summary>
        public override void GetAllGroupBoxesOfForm( ref List<RadGroupBox> groupBoxes )
        {
            groupBoxes.Add( groupBoxPrimDevSettings );
            groupBoxes.Add( groupBoxBackDevSettings );
            groupBoxes.Add( groupBoxDataBlockList );
            groupBoxes.Add( groupBoxSymbols );
            groupBoxes.Add( groupBoxStatistics );
        }

        private void radGridViewDataBlocks_Enter( object sender, EventArgs e )
        {
            // A new delegate set is built each time the grid gains focus, titled for the data
            // block list.
            CommonRibbonActionDelegates objectTypeActionDelegates = new CommonRibbonActionDelegates( "Data Block List Actions" );

            // All six ribbon buttons are wired to this form's ChildObject handlers.
            objectTypeActionDelegates.RibbonActionButtonDuplicate_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectDuplicate_Click );
            objectTypeActionDelegates.RibbonActionButtonInsertAbove_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectInsertAbove_Click );
            objectTypeActionDelegates.RibbonActionButtonInsertBelow_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectInsertBelow_Click );
            objectTypeActionDelegates.RibbonActionButtonAppend_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectAppend_Click );
            objectTypeActionDelegates.RibbonActionButtonEdit_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectEdit_Click );
            objectTypeActionDelegates.RibbonActionButtonDelete_Click = new CommonRibbonActionDelegates.RibbonActionButton( ChildObjectDelete_Click );

            // Replaces whatever ribbon context parent held before, so the ribbon buttons now act
            // on this grid.
            parent.ActiveRibbonContext = objectTypeActionDelegates;

        }

        /// <summary>
        /// Releases the components container when called from Dispose, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components may be null, so it is only disposed when present and when disposing is
            // true.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
