/*
 * Bundles one handler per ribbon action (edit, duplicate, append, insert above, insert below,
 * delete) with a ribbon bar name, so a view can hand its whole set of handlers to the ribbon as
 * one object.
 */
using Telerik.WinControls.UI;

namespace Userinterface
{
    public class CommonRibbonActionDelegates
    {    
        public delegate void RibbonActionButton(object sender, System.EventArgs e);

        public RibbonActionButton RibbonActionButtonEdit_Click;
        public RibbonActionButton RibbonActionButtonDuplicate_Click;
        public RibbonActionButton RibbonActionButtonAppend_Click;
        public RibbonActionButton RibbonActionButtonInsertAbove_Click;
        public RibbonActionButton RibbonActionButtonInsertBelow_Click;
        public RibbonActionButton RibbonActionButtonDelete_Click;

        public string RibbonBarName; 

        public CommonRibbonActionDelegates(string ribbonBarName)
        {
            RibbonBarName = ribbonBarName;       
        }
    }
}
