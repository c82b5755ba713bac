using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace handBoard7.Tests
{
    /// <summary>
    /// Starts the program once through Program.Main, on a UI thread of its own with a message
    /// loop, from the test output folder (which holds the data files) and with no start.xml.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public bool StartXmlCreated { get; }

        public AppFixture()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("start.xml");
            var started = new ManualResetEventSlim();
            var ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            StartXmlCreated = WaitFor(() => File.Exists("start.xml"));
            Assert.True(WaitFor(() => cG.f_MAIN != null && cG.f_MAIN.IsHandleCreated && Ui(() => cG.f_MAIN.Visible)), "main window shown");
        }

        /// <summary>
        /// Releases the windows and what they hold, as the main window's close does.
        /// </summary>
        public void Dispose()
        {
            Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); });
        }

        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            for (int i = 0; i < ms / 50; i++)
            {
                try { if (condition()) return true; } catch (Exception) { }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Runs on the program's UI thread and returns the result.</summary>
        public static T Ui<T>(Func<T> f) => (T)cG.f_MAIN.Invoke(f);

        public static void Ui(Action a) => cG.f_MAIN.Invoke(a);

        /// <summary>A private field of the object, as the program holds it (its own class or a base).</summary>
        public static T Field<T>(object o, string name) => (T)Member(o.GetType(), t => t.GetField(name, Flags)).GetValue(o);

        /// <summary>What the media window's player draws now, or null.</summary>
        public static System.Drawing.Bitmap Drawn(object media) => Field<System.Drawing.Bitmap>(Field<cPanelPlayer>(media, "player"), "frame");

        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        private static M Member<M>(Type t, Func<Type, M> find) where M : class
        {
            for (; t != null; t = t.BaseType) { M m = find(t); if (m != null) return m; }
            return null;
        }

        /// <summary>Runs a private handler of the form with one of its controls as the sender.</summary>
        public static void Click(object o, string handler, string sender = null) =>
            Ui(() => Member(o.GetType(), t => t.GetMethod(handler, Flags))
                .Invoke(o, new[] { Field<object>(o, sender ?? handler.Replace("_Click", "")), EventArgs.Empty }));

        /// <summary>The control and every control inside it.</summary>
        public static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Answers the open modal message with the given button and returns its title.</summary>
        public static string Answer(string button)
        {
            Form dialog = null;
            Assert.True(WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal))) != null), "a message is shown");
            return Ui(() =>
            {
                string title = dialog.Text;
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return title;
            });
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
