// Stand-in for Telerik UI for WinForms: core element, item and control base types (RadObject … RadControl).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    [Flags]
    public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, All = Local | Style | Animation }

    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }

    /// <summary>A named value slot of an element; values set on an element can be reset to the default.</summary>
    public sealed partial class RadProperty
    {
        public RadProperty(string name, object defaultValue) { Name = name; DefaultValue = defaultValue; }
        public string Name { get; }
        public object DefaultValue { get; }
        public override string ToString() => Name;
    }

    /// <summary>Holds the locally set values of the RadProperty slots.</summary>
    public partial class RadObject
    {
        readonly Dictionary<RadProperty, object> localValues = new Dictionary<RadProperty, object>();

        public object GetValue(RadProperty property)
            => localValues.TryGetValue(property, out object v) ? v : property.DefaultValue;

        public void SetValue(RadProperty property, object value)
        {
            if (localValues.TryGetValue(property, out object old) && Equals(old, value)) return;
            localValues[property] = value;
            OnPropertyChanged(property);
        }

        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if ((flags & ValueResetFlags.Local) != 0 && localValues.Remove(property))
                OnPropertyChanged(property);
        }

        internal bool IsLocallySet(RadProperty property) => localValues.ContainsKey(property);

        protected virtual void OnPropertyChanged(RadProperty property) { }
    }

    public partial class RadElementCollection : Collection<RadElement>
    {
        readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
        }
        protected override void SetItem(int index, RadElement item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
        }
        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
        protected override void ClearItems()
        {
            foreach (RadElement e in this) e.Parent = null;
            base.ClearItems();
        }
    }

    /// <summary>Links a tree of elements to the control that hosts it.</summary>
    public partial class RadElementTree
    {
        public RadElementTree(Control control, RootRadElement root)
        {
            Control = control;
            RootElement = root;
            root.tree = this as ComponentThemableElementTree;
        }
        public Control Control { get; }
        public RootRadElement RootElement { get; }
    }

    public partial class ComponentThemableElementTree : RadElementTree
    {
        public ComponentThemableElementTree(Control control, RootRadElement root) : base(control, root) { }
    }

    public partial class RadElement : RadObject
    {
        internal ComponentThemableElementTree tree;
        Dictionary<Type, object> services;
        bool enabled = true;

        public RadElement() { Children = new RadElementCollection(this); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RadElementCollection Children { get; }
        public RadElement Parent { get; internal set; }
        public ComponentThemableElementTree ElementTree => tree ?? Parent?.ElementTree;

        public bool Enabled
        {
            get => enabled && (Parent == null || Parent.Enabled);
            set => enabled = value;
        }
        /// <summary>
        /// In this stub Visibility, MinSize, MaxSize and Size are plain values that no code here
        /// reads for layout, so setting them neither lays out nor repaints anything and a Collapsed
        /// element still keeps its place, unlike Telerik, where changing these properties updates
        /// the element layout.
        /// </summary>
        public ElementVisibility Visibility { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        Size size;
        public Size Size
        {
            get => size;
            set => size = value;
        }

        public event EventHandler Click;
        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
        /// <summary>Raises Click, as a mouse click on the element does.</summary>
        public virtual void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

        /// <summary>Finds a service registered on this element or on one of its parents.</summary>
        public T GetService<T>() where T : class
        {
            for (RadElement e = this; e != null; e = e.Parent)
                if (e.services != null)
                    foreach (object s in e.services.Values)
                        if (s is T t) return t;
            return null;
        }
        protected internal void RegisterService(object service)
        {
            if (services == null) services = new Dictionary<Type, object>();
            services[service.GetType()] = service;
        }

        public override string ToString() => Name ?? GetType().Name;
    }

    public partial class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);
        public static readonly RadProperty FontProperty = new RadProperty("Font", null);

        public Color BackColor { get => (Color)GetValue(BackColorProperty); set => SetValue(BackColorProperty, value); }
        public Color ForeColor { get => (Color)GetValue(ForeColorProperty); set => SetValue(ForeColorProperty, value); }
        public Font Font
        {
            get => (Font)GetValue(FontProperty) ?? (Parent as VisualElement)?.Font ?? ElementTree?.Control?.Font ?? Control.DefaultFont;
            set => SetValue(FontProperty, value);
        }

        protected override void OnPropertyChanged(RadProperty property)
        {
            base.OnPropertyChanged(property);
            Control c = ElementTree?.Control;
            if (c != null && !(c is RadControl rc && rc.Painting > 0)) c.Invalidate();
        }
    }

    public partial class RadItem : VisualElement
    {
        public static readonly RadProperty TextProperty = new RadProperty("Text", "");
        public virtual string Text { get => (string)GetValue(TextProperty); set { SetValue(TextProperty, value ?? ""); OnTextChanged(EventArgs.Empty); } }
        public event EventHandler TextChanged;
        protected virtual void OnTextChanged(EventArgs e) => TextChanged?.Invoke(this, e);
    }

    public partial class RootRadElement : VisualElement
    {
        /// <summary>
        /// Both flags are only stored in this stub, unlike Telerik, where ApplyShapeToControl gives
        /// the control the shape of its root element.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }
        public bool EnableElementShadow { get; set; }
        public void UpdateLayout() => ElementTree?.Control?.PerformLayout();
    }

    /// <summary>A control whose content is described by a tree of elements under RootElement.</summary>
    public partial class RadControl : ScrollableControl, ISupportInitialize
    {
        public RadControl()
        {
            ElementTree = new ComponentThemableElementTree(this, new RootRadElement());
        }

        public ComponentThemableElementTree ElementTree { get; }
        public RootRadElement RootElement => ElementTree.RootElement;
        /// <summary>
        /// The theme name is only stored in this stub, unlike Telerik's RadControl, which applies
        /// the named theme to its elements when this is set.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int index) => RootElement.Children[index];
        /// <summary>Above 0 while the control formats its elements for painting (their changes then need no new paint).</summary>
        internal int Painting;

        protected bool IsInitializing { get; private set; }
        public virtual void BeginInit() => IsInitializing = true;
        public virtual void EndInit() => IsInitializing = false;

        /// <summary>
        /// Mono raises Validating and Validated on a focus change and when a form closes, whatever
        /// AutoValidate says. As on .NET, they are not raised while the AutoValidate that holds for
        /// the control (that of the nearest container that does not inherit it) is Disable.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e) { if (!ValidationDisabled()) base.OnValidating(e); }
        protected override void OnValidated(EventArgs e) { if (!ValidationDisabled()) base.OnValidated(e); }

        private bool ValidationDisabled()
        {
            for (Control c = Parent; c != null; c = c.Parent)
            {
                ContainerControl container = c as ContainerControl;
                if (container != null && container.AutoValidate != AutoValidate.Inherit) return container.AutoValidate == AutoValidate.Disable;
            }
            return false;
        }
    }

    /// <summary>Holds the themes of a form; themes are not drawn by the stand-in.</summary>
    public partial class RadThemeManager : Component
    {
    }
}

namespace Telerik.WinControls.Primitives
{
    public partial class BasePrimitive : VisualElement { }

    public partial class FillPrimitive : BasePrimitive
    {
        public Color BackColor2 { get => (Color)GetValue(UI.LightVisualElement.BackColor2Property); set => SetValue(UI.LightVisualElement.BackColor2Property, value); }
    }

    public partial class BorderPrimitive : BasePrimitive { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>An item that paints its own fill, text and image.</summary>
    public partial class LightVisualElement : RadItem
    {
        public static readonly RadProperty BackColor2Property = new RadProperty("BackColor2", Color.Empty);
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill", false);
        public static readonly RadProperty NumberOfColorsProperty = new RadProperty("NumberOfColors", 2);
        public static readonly RadProperty GradientAngleProperty = new RadProperty("GradientAngle", 90f);

        public Color BackColor2 { get => (Color)GetValue(BackColor2Property); set => SetValue(BackColor2Property, value); }
        public bool DrawFill { get => (bool)GetValue(DrawFillProperty); set => SetValue(DrawFillProperty, value); }
        public int NumberOfColors { get => (int)GetValue(NumberOfColorsProperty); set => SetValue(NumberOfColorsProperty, value); }
        public float GradientAngle { get => (float)GetValue(GradientAngleProperty); set => SetValue(GradientAngleProperty, value); }
        /// <summary>
        /// Image is a plain property in this stub, so setting it does not repaint the host control,
        /// unlike the RadProperty values above and unlike Telerik, where an image change redraws
        /// the element.
        /// </summary>
        public Image Image { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }
}
