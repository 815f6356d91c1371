using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalsaVo.Tests
{
    [CollectionDefinition("launcher")]
    public class LauncherCollection : ICollectionFixture<Sandbox> { }

    /// <summary>
    /// One sample install, registered as the simulator's, the FTP server and the web stand-in, an
    /// X display and the launcher's settings.xml beside the test host (Application.StartupPath).
    /// The launcher's singletons live for the whole run, so every test shares this install.
    /// </summary>
    public class Sandbox : IDisposable
    {
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public static readonly string Work = Path.Combine(Path.GetTempPath(), "talsavo-tests");
        public static readonly string Install = Path.Combine(Work, "install");
        public static readonly string WebRoot = Path.Combine(Work, "web");

        public Sandbox()
        {
            if (Environment.GetEnvironmentVariable("DISPLAY") == null)
            {
                // Ends with its last client, the test host, which keeps its connection until it exits.
                Process.Start("Xvfb", ":77 -screen 0 1280x900x24 -terminate");
                Thread.Sleep(1000);
                Environment.SetEnvironmentVariable("DISPLAY", ":77");
            }
            // A control reached from a thread other than its own throws, as on Windows under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            if (Directory.Exists(Work)) { Directory.Delete(Work, true); }
            Directory.CreateDirectory(WebRoot);
            run("cp", "-r " + Path.Combine(Repo, "stubs/build/install") + " " + Install);
            run("bash", Path.Combine(Repo, "stubs/register.sh") + " " + Install);
            run("bash", Path.Combine(Repo, "stubs/servers.sh") + " start " + WebRoot);
            run("cp", "-r " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images") + " " + Application.StartupPath);
            resetSettings();
        }

        public static void run(string program, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        /// <summary>
        /// Puts back the shipped settings.xml and reads it, as the launcher's start does.
        /// </summary>
        public static void resetSettings()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml"), Path.Combine(Application.StartupPath, "settings.xml"), true);
            XmlReaderWriter.Instance.readSettings();
        }

        /// <summary>
        /// Puts one file of the install back as shipped.
        /// </summary>
        public static void resetFile(string relativePath)
        {
            File.Copy(Path.Combine(Repo, "stubs/sample-install", relativePath), Path.Combine(Install, relativePath), true);
            CfgFile.Instance.reloadCfgFile();
        }

        public static string read(string relativePath)
        {
            return File.ReadAllText(Path.Combine(Install, relativePath));
        }

        public void Dispose()
        {
            run("bash", Path.Combine(Repo, "stubs/servers.sh") + " stop");
            foreach (string name in new[] { "settings.xml", "CrashLog.txt" }) { File.Delete(Path.Combine(Application.StartupPath, name)); }
            Directory.Delete(Path.Combine(Application.StartupPath, "images"), true);
        }
    }

    /// <summary>
    /// Answers the modal boxes that the launcher opens while a test runs: each box's text is kept,
    /// and the button whose text is Answer is clicked (or the box closed).
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public string Answer = "OK";
        public Func<Form, bool> Handler;
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> m_answered = new HashSet<Form>();

        public Dialogs()
        {
            m_timer.Interval = 50;
            m_timer.Tick += delegate { closeOpenDialogs(); };
            m_timer.Start();
        }

        /// <summary>
        /// Each box is answered once each time it shows, from the message loop rather than from the timer's tick, so
        /// that the timer goes on answering the boxes that an answer opens in turn.
        /// </summary>
        private void closeOpenDialogs()
        {
            m_answered.RemoveWhere(f => !f.Visible);
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Modal || !form.Visible || m_answered.Contains(form)) { continue; }
                m_answered.Add(form);
                form.BeginInvoke(new MethodInvoker(delegate { answer(form); }));
            }
        }

        private void answer(Form form)
        {
            try
            {
                if (Handler != null && Handler(form)) { return; }
            }
            catch (Exception ex)
            {
                Seen.Add("handler failed: " + ex);
                form.Close();
                return;
            }
            string text = form.Text;
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(string)) { text += "|" + field.GetValue(form); }
            }
            Seen.Add(text);
            Button button = findButton(form, Answer);
            if (button != null) { button.PerformClick(); } else { form.Close(); }
        }

        public static Button findButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text.Replace("&", "") == text) { return (Button)c; }
                Button inner = findButton(c, text);
                if (inner != null) { return inner; }
            }
            return null;
        }

        public string All { get { return string.Join("\n", Seen); } }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Pumps the message loop until the condition holds (work done on other threads or timers).
        /// </summary>
        public static void waitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }
    }
}
