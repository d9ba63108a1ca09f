// Stand-in for Telerik UI for WinForms: the enumerations of the Docking namespace.
namespace Telerik.WinControls.UI.Docking
{
    /// <summary>How a split panel is sized inside its container.</summary>
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }

    /// <summary>What closing a dock window does with it: Close removes and disposes it, Hide keeps it for a later Show.</summary>
    public enum DockWindowCloseAction { Close, Hide }

    /// <summary>Which buttons a document tab shows.</summary>
    [System.Flags]
    public enum DocumentStripButtons { None = 0, Close = 1 }

    /// <summary>Which context menu the dock is about to show.</summary>
    public enum ContextMenuType { DockWindow }
}

namespace Telerik.WinControls.RadDock
{
    /// <summary>
    /// The code imports this older docking namespace (using Telerik.WinControls.RadDock) without
    /// using any type of it; this empty class only makes the namespace exist.
    /// </summary>
    public static partial class RadDockNamespace { }
}
