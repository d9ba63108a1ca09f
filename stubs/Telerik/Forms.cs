// Stand-in for Telerik UI for WinForms: the forms (RadForm, RadFormControlBase, ShapedForm) and the message box (RadMessageBox).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A Form with an element tree root and a theme name.</summary>
    public partial class RadFormControlBase : Form, ISupportInitialize
    {
        public RadFormControlBase()
        {
            ElementTree = new ComponentThemableElementTree(this, new RootRadElement());
        }

        public ComponentThemableElementTree ElementTree { get; }
        public RootRadElement RootElement => ElementTree.RootElement;
        public string ThemeName { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>
        /// Mono takes a form out of the control that holds it before the focus leaves its fields,
        /// so an embedded form that inherits AutoValidate keeps the value of its holder while it is
        /// taken apart; its fields go by it (RadControl.OnValidating).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Form holder = Parent == null ? null : Parent.FindForm();
            if (disposing && holder != null && AutoValidate == AutoValidate.Inherit) AutoValidate = holder.AutoValidate;
            base.Dispose(disposing);
        }
    }

    public partial class RadForm : RadFormControlBase
    {
    }

    /// <summary>A borderless form, as the splash screen uses.</summary>
    public partial class ShapedForm : Form
    {
        public ShapedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}

namespace Telerik.WinControls
{
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>
    /// The message box window: Controls[0] the icon, Controls[1] the message text, Controls[2] the
    /// button row. Its buttons close it with their DialogResult.
    /// </summary>
    public partial class RadMessageBoxForm : Form
    {
        readonly PictureBox iconBox = new PictureBox { Size = new Size(32, 32), Location = new Point(12, 12), SizeMode = PictureBoxSizeMode.CenterImage };
        readonly Label messageLabel = new Label { AutoSize = true, Location = new Point(56, 12), MaximumSize = new Size(480, 0) };
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(6),
        };

        public RadMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(iconBox);
            Controls.Add(messageLabel);
            Controls.Add(buttonPanel);
        }

        string messageText = "";
        public string MessageText { get => messageText; set { messageText = value ?? ""; messageLabel.Text = HtmlToPlain(messageText); } }
        public MessageBoxButtons ButtonsConfiguration { get; private set; }
        public RadMessageIcon MessageIcon { get; private set; }

        internal void Prepare(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption ?? "";
            MessageText = text ?? "";
            ButtonsConfiguration = buttons;
            MessageIcon = icon;
            iconBox.Image = IconFor(icon)?.ToBitmap();
            iconBox.Visible = iconBox.Image != null;

            foreach (Control c in buttonPanel.Controls) c.Dispose();
            buttonPanel.Controls.Clear();
            DialogResult[] results = ResultsFor(buttons);
            Button[] created = new Button[results.Length];
            // The panel lays out right to left, so the buttons go in last-first.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                created[i] = new Button { Text = results[i].ToString(), DialogResult = results[i], AutoSize = true };
                buttonPanel.Controls.Add(created[i]);
            }
            int def = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            if (def >= created.Length) def = 0;
            AcceptButton = created[def];
            created[def].TabIndex = 0;
            ActiveControl = created[def];
            Button cancel = Array.Find(created, b => b.DialogResult == DialogResult.Cancel)
                            ?? (results.Length == 1 ? created[0] : null);
            CancelButton = cancel;
            ControlBox = cancel != null;
            // Mono's auto-sized label does not wrap at MaximumSize: the text is measured wrapped at 480.
            Size message = TextRenderer.MeasureText(messageLabel.Text, messageLabel.Font, new Size(480, 0), TextFormatFlags.WordBreak), row = buttonPanel.GetPreferredSize(Size.Empty);
            messageLabel.AutoSize = false;
            messageLabel.Size = message;
            ClientSize = new Size(Math.Max(240, Math.Max(messageLabel.Left + message.Width, row.Width) + 12), Math.Max(message.Height, 32) + 24 + row.Height);
        }

        // A text that starts with <html> is Telerik's HTML-like formatting: <br> breaks the line, the
        // other tags (span, b, i, font, color, size) only style the text, which shows here plain.
        static string HtmlToPlain(string text)
        {
            if (!text.TrimStart().StartsWith("<html>", StringComparison.OrdinalIgnoreCase)) return text;
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<[^>]*>", "");
            return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        static DialogResult[] ResultsFor(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        static Icon IconFor(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return SystemIcons.Information;
                case RadMessageIcon.Question: return SystemIcons.Question;
                case RadMessageIcon.Exclamation: return SystemIcons.Exclamation;
                case RadMessageIcon.Error: return SystemIcons.Error;
                default: return null;
            }
        }
    }

    /// <summary>Shows a modal message box (one shared window, Instance) and returns the DialogResult of the button clicked.</summary>
    public static partial class RadMessageBox
    {
        static RadMessageBoxForm instance;
        static readonly object sync = new object();

        public static RadMessageBoxForm Instance
        {
            get
            {
                lock (sync)
                {
                    if (instance == null || instance.IsDisposed) instance = new RadMessageBoxForm();
                    return instance;
                }
            }
        }

        public static DialogResult Show(string text)
            => Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption)
            => Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            => Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
            => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
            => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window parent, string text)
            => Show(parent, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
            => Show(parent, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            RadMessageBoxForm form = Instance;
            // A call from another thread is shown on the thread of the window it belongs to (or of
            // the first open window): the box itself keeps no window between showings.
            Control owner = parent as Control;
            foreach (Form open in Application.OpenForms)
                if (owner == null && open != form && open.IsHandleCreated) owner = open;
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => ShowCore(form, parent, text, caption, buttons, icon, defaultButton)));
            return ShowCore(form, parent, text, caption, buttons, icon, defaultButton);
        }

        static DialogResult ShowCore(RadMessageBoxForm form, IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            form.Prepare(text, caption, buttons, icon, defaultButton);
            Control owner = parent as Control;
            if (owner != null && (owner.IsDisposed || !owner.Visible || owner.InvokeRequired)) parent = null;
            form.StartPosition = parent == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            // A message box stands above the windows it is shown over.
            form.TopMost = true;
            DialogResult result = parent == null ? form.ShowDialog() : form.ShowDialog(parent);
            // The box outlives the window it was shown over: a closed owner would dispose it.
            form.Owner = null;
            return result;
        }
    }
}
