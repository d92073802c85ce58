using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TorteRa.Tests
{
    /// <summary>
    /// Runs the monitor's form, as Program does, on one UI thread (under Xvfb) that serves every
    /// test, and reaches the form's controls and handlers. Each form's awaits resume through its own context, which drops them
    /// once the form is closed, so that a closed form's loops stop.
    /// </summary>
    sealed class MonitorWindow : IDisposable
    {
        public static readonly string UserConfig = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Domínio Web Plugin", "TorteRa", "TorteRa.exe.config");

        private static readonly Lazy<Control> uiThread = new Lazy<Control>(StartUiThread);

        public readonly TorteRa Form;

        private sealed class FormContext : SynchronizationContext
        {
            private readonly Control form;

            public FormContext(Control form)
            {
                this.form = form;
            }

            public override void Post(SendOrPostCallback callback, object state)
            {
                try
                {
                    if (form.IsDisposed) return;
                    form.BeginInvoke((Action)(() =>
                    {
                        SetSynchronizationContext(this);
                        if (!form.IsDisposed) callback(state);
                    }));
                }
                catch (Exception)
                {
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }

        private static Control StartUiThread()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        public MonitorWindow(params string[] args)
        {
            Form = (TorteRa)uiThread.Value.Invoke((Func<TorteRa>)(() =>
            {
                var form = new TorteRa(args);
                form.HandleCreated += (s, e) => SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                form.Show();
                return form;
            }));
        }

        /// <summary>Writes the per-user options file, or removes it when options is null.</summary>
        public static void Options(string options)
        {
            if (options == null)
            {
                File.Delete(UserConfig);
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(UserConfig));
            File.WriteAllText(UserConfig, $"<configuration><appSettings>{options}</appSettings></configuration>");
        }

        public T Get<T>(string field) => (T)Field(field).GetValue(Form);

        public void Set(string field, object value) => Field(field).SetValue(Form, value);

        /// <summary>Calls one of the form's non-public methods on the UI thread.</summary>
        public void Call(string method, params object[] args) =>
            Ui(() => typeof(TorteRa).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));

        private static FieldInfo Field(string name) => typeof(TorteRa).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        public T Ui<T>(Func<T> read) => (T)uiThread.Value.Invoke(read);

        public void Ui(Action action) => uiThread.Value.Invoke(action);

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public long Sent(string summary) => long.Parse(Text(summary));

        /// <summary>Shows the window from the tray, as a user does before using its buttons.</summary>
        public void Open() => Ui(() => Get<ToolStripMenuItem>("systemTrayRightMenuItemOpen").PerformClick());

        public void Click(string button) => Ui(() => Get<Button>(button).PerformClick());

        /// <summary>Whether the form was closed for good, which ends Program's message loop.</summary>
        public bool Ended(int milliseconds) => WaitFor(() => Ui(() => Form.IsDisposed), milliseconds / 1000.0);

        public static bool WaitFor(Func<bool> condition, double seconds = 20)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) return false;
                Thread.Sleep(200);
            }
            return true;
        }

        /// <summary>Waits for a visible window with this title and presses Return in it (xdotool).</summary>
        public static void Confirm(string title)
        {
            string id = "";
            Assert(WaitFor(() => (id = Xdotool($"search --onlyvisible --name \"{title}\"").Trim()).Length > 0), "No window " + title);
            Thread.Sleep(500);
            Xdotool($"windowfocus --sync {id.Split('\n')[0]} key Return");
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new TimeoutException(message);
        }

        public static string Xdotool(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            Ui(() =>
            {
                if (Form.IsDisposed) return;
                Set("allowClose", true);
                Form.Close();
            });
        }
    }
}
