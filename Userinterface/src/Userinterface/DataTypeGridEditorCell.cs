using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Cell of the data type column of the symbol grid (UserControlDrvSymbols.radGridViewSymbols_CreateCell
    /// gives it to data rows only). While an array type is edited, the array popup element is
    /// hosted as a child of this cell next to the drop-down (CellBeginEdit adds it, CellEndEdit
    /// removes it).
    /// </summary>
    public class DataTypeGridEditorCell : GridDataCellElement
    {
        public DataTypeGridEditorCell(GridViewColumn column, GridRowElement row)
            : base(column, row)
        {
        }
    }
}
