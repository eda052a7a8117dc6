using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelriFen.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelriFen.Tests
{
    /// <summary>
    /// The stand-in service of stubs/ZalrivanServer, started on a free loopback port with its own
    /// key, credits and announced version; the window's ApiUrl setting is pointed at it.
    /// </summary>
    sealed class Stub : IDisposable
    {
        public const string Key = "test-key";
        public readonly string ApiUrl;
        private readonly Process process;

        public Stub(string credits = "100,0,0", string appVersion = Program.VERSION, string updateType = "soft")
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string root = Path.GetDirectoryName(typeof(Stub).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "VelriFen.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
            }
            string dll = Directory.GetFiles(Path.Combine(root, "stubs", "ZalrivanServer", "bin"), "ZalrivanServer.dll", SearchOption.AllDirectories).First();
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + port + " --key " + Key + " --credits " + credits
                + " --app-version " + appVersion + " --update-type " + updateType + " --Logging:LogLevel:Default=Warning") { UseShellExecute = false });
            ApiUrl = "http://127.0.0.1:" + port + "/api/v1/";
            WindowTest.WaitFor(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
            Settings.Default["ApiUrl"] = ApiUrl;
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Starts the program as Program.Main does, on a thread of its own, and acts on its forms from
    /// the test thread through Invoke, the way a user's clicks reach them. Each test gets fresh
    /// settings, a stand-in service, and folders for its images and results.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        internal Stub Service;
        protected readonly string In;
        protected readonly string Out;
        private Thread thread;
        protected ZalrivanMainWindow Window;

        protected WindowTest()
        {
            In = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "velrifen-test", Guid.NewGuid().ToString("N"), "in")).FullName;
            Out = Directory.CreateDirectory(Path.Combine(In, "..", "out")).FullName;
            Settings.Default.FirstRun = "done";
            Settings.Default.APIKey = Stub.Key;
            Settings.Default.FolderPath = Out;
        }

        public static T WaitFor<T>(Func<T> probe)
        {
            var clock = Stopwatch.StartNew();
            while (true)
            {
                T value = default(T);
                try
                {
                    value = probe();
                }
                catch (InvalidOperationException)
                {
                }
                if (!Equals(value, default(T)))
                {
                    return value;
                }
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "timed out waiting");
                Thread.Sleep(50);
            }
        }

        /// <summary>Runs Program.Main; with wait, until the Shown handler has run.</summary>
        protected void Start(bool wait = true)
        {
            if (Service == null)
            {
                Service = new Stub();
            }
            thread = new Thread(() => typeof(ZalrivanMainWindow).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Window = WaitFor(() => Application.OpenForms.OfType<ZalrivanMainWindow>().FirstOrDefault(f => f.Visible));
            if (wait)
            {
                Started();
            }
        }

        /// <summary>Waits until the Shown handler has run to its end.</summary>
        protected void Started() => WaitFor(() => On(() => Get<ComboBox>("cmbOutputFormat").SelectedIndex == 0));

        protected bool Ended() => thread.Join(20000);

        /// <summary>Runs f on the window's thread; a thread that stays blocked fails the test instead of stalling the run.</summary>
        protected T On<T>(Func<T> f)
        {
            IAsyncResult call = Window.BeginInvoke(f);
            Assert.True(call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the window's thread is blocked");
            return (T)Window.EndInvoke(call);
        }

        protected void On(Action a) => On(() => { a(); return true; });

        /// <summary>Queues an action on the window's thread without waiting, for clicks that open a dialog.</summary>
        protected void Post(Action a) => Window.BeginInvoke(a);

        protected T Get<T>(string field) => (T)typeof(ZalrivanMainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);

        protected object Call(string method, params object[] args) => typeof(ZalrivanMainWindow).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, args);

        /// <summary>Clicks a control of the window; the probe tells when its handler has returned.</summary>
        protected Func<bool> Click(string control, Action<Control> click = null)
        {
            bool done = false;
            Post(() =>
            {
                Control c = Get<Control>(control);
                (click ?? (b => ((Button)b).PerformClick()))(c);
                done = true;
            });
            return () => done;
        }

        protected T Dialog<T>() where T : Form => WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !(f is ZalrivanMainWindow)));

        /// <summary>Waits for dialog T, reads it, then presses its button as a user would.</summary>
        protected string Answer<T>(string button) where T : Form
        {
            T dialog = Dialog<T>();
            string text = (string)dialog.Invoke(new Func<string>(() => string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text))));
            dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls[button]).PerformClick()));
            WaitFor(() => !dialog.Visible);
            return text;
        }

        protected string Button => On(() => Get<Button>("btnStartClear").Text);

        /// <summary>The rows' panels; call it inside On, like Part.</summary>
        protected System.Collections.Generic.List<Panel> Panels => Get<System.Collections.Generic.List<Panel>>("panels");

        /// <summary>Row i's part with that name.</summary>
        protected T Part<T>(int row, string name) where T : Control => (T)Panels[row].Controls[name];

        protected string Output(int row) => On(() => Part<Label>(row, "lbloutfilename").Text);

        /// <summary>The flat colour of the status icon on a row: each placeholder has its own.</summary>
        protected Color Status(int row) => On(() => ((Bitmap)Part<Label>(row, "lblstatus").Image).GetPixel(0, 0));

        protected static Color ColourOf(Bitmap resource) => resource.GetPixel(0, 0);

        protected string Footer => On(() => Get<Label>("lblOtherInfo").Text);

        protected string Credits => On(() => Get<Label>("lblSubscriptionInfo").Text);

        /// <summary>A PNG on a white background with a black square in its middle.</summary>
        protected string Image(string name, int width = 40, int height = 30, string folder = null)
        {
            string path = Path.Combine(folder ?? In, name);
            using (var bitmap = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, width / 4, height / 4, width / 2, height / 2);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        protected void Add(params string[] files) => On(() => Call("PerformOnArrayFiles", new object[] { files }));

        /// <summary>Runs then on the window's thread when a run reaches the row, before its upload.</summary>
        protected void WhenStarted(int row, Action then) => On(() => Part<Button>(row, "btndelete_" + row).VisibleChanged += (s, e) => then());

        /// <summary>Presses Start and waits until the run has ended.</summary>
        protected void Run() => WaitFor(Click("btnStartClear"));

        public void Dispose()
        {
            if (thread != null && thread.IsAlive)
            {
                foreach (Form f in WaitFor(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray()).Reverse())
                {
                    f.BeginInvoke(new Action(f.Close));
                }
                if (!Ended())
                {
                    // A run closed mid-batch leaves the thread in its message loop (see the README).
                    thread.Abort();
                    Ended();
                }
            }
            Service?.Dispose();
            Settings.Default.Reload();
            Control.CheckForIllegalCrossThreadCalls = false;
        }
    }
}
