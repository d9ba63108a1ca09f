// Stand-in for Telerik UI for WinForms: the element drag-and-drop service (RadDragDropService) and its event args.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>An element that can be dragged; its data context is the object it shows.</summary>
    public interface ISupportDrag
    {
        object GetDataContext();
    }

    /// <summary>An element that can take a drop.</summary>
    public interface ISupportDrop
    {
    }

    public partial class RadDragEventArgs : CancelEventArgs
    {
        public RadDragEventArgs(ISupportDrag dragInstance) { DragInstance = dragInstance; }
        public ISupportDrag DragInstance { get; }
    }

    public partial class PreviewDragStartEventArgs : RadDragEventArgs
    {
        public PreviewDragStartEventArgs(ISupportDrag dragInstance) : base(dragInstance) { }
        public bool CanStart { get; set; }
    }

    public partial class PreviewDragHintEventArgs : RadDragEventArgs
    {
        public PreviewDragHintEventArgs(ISupportDrag dragInstance) : base(dragInstance) { }
        public Image DragHint { get; set; }
        public bool UseDefaultHint { get; set; } = true;
    }

    public partial class RadDragOverEventArgs : RadDragEventArgs
    {
        public RadDragOverEventArgs(ISupportDrag dragInstance, ISupportDrop hitTarget) : base(dragInstance) { HitTarget = hitTarget; }
        public ISupportDrop HitTarget { get; }
        public bool CanDrop { get; set; }
    }

    public partial class RadDropEventArgs : RadDragEventArgs
    {
        public RadDropEventArgs(ISupportDrag dragInstance, ISupportDrop hitTarget, Point dropLocation) : base(dragInstance)
        {
            HitTarget = hitTarget;
            DropLocation = dropLocation;
        }
        public ISupportDrop HitTarget { get; }
        /// <summary>The drop point, relative to the hit target.</summary>
        public Point DropLocation { get; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Runs one drag at a time: Start asks PreviewDragStart, DragOver asks PreviewDragOver whether the
    /// element under the pointer takes the drop, Drop raises PreviewDragDrop and then, unless a handler
    /// set Handled, the service's own drop.
    /// </summary>
    public partial class RadDragDropService
    {
        public event EventHandler<PreviewDragStartEventArgs> PreviewDragStart;
        public event EventHandler<PreviewDragHintEventArgs> PreviewDragHint;
        public event EventHandler<RadDragOverEventArgs> PreviewDragOver;
        public event EventHandler<RadDropEventArgs> PreviewDragDrop;

        public bool Initialized => DragInstance != null;
        public ISupportDrag DragInstance { get; private set; }

        /// <summary>Begins a drag of the given element (an ISupportDrag) when PreviewDragStart allows it.</summary>
        public void Start(object dragInstance)
        {
            ISupportDrag drag = dragInstance as ISupportDrag;
            if (drag == null) return;
            PreviewDragStartEventArgs start = new PreviewDragStartEventArgs(drag) { CanStart = CanStart(drag) };
            PreviewDragStart?.Invoke(this, start);
            if (!start.CanStart || start.Cancel) return;
            DragInstance = drag;
            PreviewDragHint?.Invoke(this, new PreviewDragHintEventArgs(drag));
        }

        /// <summary>Asks whether the element under the pointer takes the drop.</summary>
        public bool DragOver(ISupportDrop hitTarget)
        {
            if (DragInstance == null || hitTarget == null) return false;
            RadDragOverEventArgs over = new RadDragOverEventArgs(DragInstance, hitTarget) { CanDrop = CanDrop(DragInstance, hitTarget) };
            PreviewDragOver?.Invoke(this, over);
            return over.CanDrop && !over.Cancel;
        }

        /// <summary>Ends the drag on the given target; the drop happens only where DragOver allows it.</summary>
        public bool Drop(ISupportDrop hitTarget, Point dropLocation)
        {
            ISupportDrag drag = DragInstance;
            bool dropped = false;
            try
            {
                if (DragOver(hitTarget))
                {
                    RadDropEventArgs drop = new RadDropEventArgs(drag, hitTarget, dropLocation);
                    PreviewDragDrop?.Invoke(this, drop);
                    if (!drop.Handled && !drop.Cancel) PerformDrop(drop);
                    dropped = true;
                }
            }
            finally { Stop(); }
            return dropped;
        }

        /// <summary>Ends the drag without a drop.</summary>
        public void Stop() => DragInstance = null;

        protected virtual bool CanStart(ISupportDrag dragInstance) => true;
        protected virtual bool CanDrop(ISupportDrag dragInstance, ISupportDrop hitTarget) => false;
        /// <summary>The service's own drop, done when no handler marked the drop handled.</summary>
        protected virtual void PerformDrop(RadDropEventArgs e) { }
    }
}
