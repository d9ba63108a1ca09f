// Test helper: runs RadFormMain on the driver stand-in as Program does, on one STA thread with a
// message loop that all UI tests share, and reaches its fields, handlers and message boxes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Userinterface;

namespace Tests
{
    sealed class MainWindow : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Control ui;
        public readonly RadFormMain Form;

        static MainWindow()
        {
            // The driver stand-in keeps its option values in this file; a test run keeps its own.
            Environment.SetEnvironmentVariable("GALVAVAN_VELRIRO_OPTIONS", Path.Combine(Path.GetTempPath(), "velriro-test-options-" + Environment.UserName + ".txt"));
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            ui = control;
        }

        /// <summary>Starts the main window and waits until it has connected and shows its start page.</summary>
        public MainWindow()
        {
            Form = On(() => { RadFormMain form = new RadFormMain(); form.Show(); return form; });
            WaitFor(() => LogTexts().Contains("Initialization completed!") && Dock.DockWindows["Driver Configuration"] != null);
        }

        public static T On<T>(Func<T> function) { return (T)ui.Invoke(function); }
        public static void On(Action action) { ui.Invoke(action); }

        /// <summary>Polls the condition on the UI thread until it holds.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!On(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in time");
                Thread.Sleep(50);
            }
        }

        /// <summary>Starts the action on the UI thread, answers the message box it shows with the button, returns the box's text.</summary>
        public static string Answer(Action action, DialogResult button)
        {
            ui.BeginInvoke(action);
            RadMessageBoxForm box = null;
            WaitFor(() => (box = Application.OpenForms.OfType<RadMessageBoxForm>().FirstOrDefault(f => f.Visible)) != null);
            return On(() => { string text = box.MessageText; box.DialogResult = button; return text; });
        }

        public T Field<T>(string name)
        {
            return (T)typeof(RadFormMain).GetField(name, Members).GetValue(Form);
        }

        /// <summary>Calls a method of RadFormMain (a handler, say) on the UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            return On(() => typeof(RadFormMain).GetMethods(Members).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(Form, args));
        }

        public void Click(string buttonField) { On(() => Field<RadItem>(buttonField).PerformClick()); }

        public RadTreeView Tree { get { return Field<RadTreeView>("treeViewObjects"); } }
        public Telerik.WinControls.UI.Docking.RadDock Dock { get { return Field<Telerik.WinControls.UI.Docking.RadDock>("dock"); } }
        public IxroTra.CHFBDrv Driver { get { return Field<IxroTra.CHFBDrv>("velriRo"); } }

        /// <summary>The texts of the log viewer's lines (its last column).</summary>
        public string[] LogTexts()
        {
            RadGridView grid = Field<RadGridView>("radGridViewMessageList");
            return On(() => grid.Rows.Select(r => Convert.ToString(r.Cells[grid.Columns.Count - 1].Value)).ToArray());
        }

        public void Dispose()
        {
            On(() => { if (!Form.IsDisposed) Form.Close(); });
            WaitFor(() => Application.OpenForms.OfType<Form>().All(f => f.Name != "FormWait"));
        }
    }
}
