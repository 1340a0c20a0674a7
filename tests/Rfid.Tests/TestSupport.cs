/*
 * Provides the shared environment and the UI driver used by the test classes. Env rebuilds the
 * PostgreSQL register from schema and seed scripts, copies a fixed settings file beside the
 * program and reloads ConfigManager. It also starts one logging server for the run and reaches
 * private fields and event handlers by reflection. Robot polls open forms on a background thread
 * and marshals its answers onto each form's own thread: it records message-box texts, fills file
 * dialogs and hands other windows to a test callback. Because all this state is static and global,
 * test parallelization is switched off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Rfid.App.BizDac;
using Rfid.Data.User;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rfid.Tests
{
    /// <summary>
    /// The program's surroundings as run.sh sets them up: the register in PostgreSQL, the
    /// RFIDConfig.xml of stubs/ beside the program, the printer spool, the logging server.
    /// </summary>
    internal static class Env
    {
        /// <summary>
        /// Found once, when Env is first used, by walking up from the test binaries.
        /// </summary>
        internal static readonly string Root = FindRoot();
        internal const string ServerPrefix = "http://127.0.0.1:18089/";
        private const string Db = "Host=127.0.0.1;Port=5432;Database=rfid;Username=rfid;Password=rfid";

        /// <summary>
        /// GetTempFileName creates this empty file once per run; the server is given it as its log,
        /// and lines accumulate across tests.
        /// </summary>
        internal static readonly string ServerLog = Path.GetTempFileName();
        private static LogServer.StubServer server;

        /// <summary>
        /// The logging and update server stand-in, started once for the whole run.
        /// </summary>
        internal static void StartServer()
        {
            // The server is held in a static field, so later calls do nothing and it keeps running
            // between tests.
            if (server == null)
            {
                server = new LogServer.StubServer(ServerPrefix, Path.Combine(Root, "stubs/LogServer/update"), ServerLog);
                server.Start();
            }
        }

        internal static string ConfigFile
        {
            get { return Path.Combine(Application.StartupPath, "RFIDConfig.xml"); }
        }

        internal static string Spool
        {
            get { return Path.Combine(Environment.CurrentDirectory, "tagprint_spool.log"); }
        }

        internal static string SpoolText
        {
            // Empty when the spool is missing, which is the state Reset leaves.
            get { return File.Exists(Spool) ? File.ReadAllText(Spool) : ""; }
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Stops at the first ancestor holding Rfid.slnx. The trailing slash is trimmed because
            // GetDirectoryName of a path ending in a slash returns that same directory, and the
            // loop would never move up.
            while (!File.Exists(Path.Combine(dir, "Rfid.slnx")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// A fresh register and settings, admin logged in, an empty spool.
        /// </summary>
        internal static void Reset()
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(Db))
            {
                conn.Open();
                // The schema runs before the seed, so the tables exist before rows are added; each
                // script runs as one command.
                foreach (string file in new[] { "schema.sql", "seed.sql" })
                {
                    new NpgsqlCommand(File.ReadAllText(Path.Combine(Root, "stubs/Oracle.ManagedDataAccess", file)), conn).ExecuteNonQuery();
                }
            }
            // Overwrites any settings a previous test saved; Initialize then reloads them into
            // ConfigManager's static state.
            File.Copy(Path.Combine(Root, "stubs/RFIDConfig.xml"), ConfigFile, true);
            ConfigManager.Initialize();
            ConfigManager.LoginMember = new Member("admin");
            File.Delete(Spool);
        }

        internal static object Query(string sql)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(Db))
            {
                conn.Open();
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return new NpgsqlCommand(sql, conn).ExecuteScalar();
            }
        }

        internal static T Get<T>(object target, string field)
        {
            FieldInfo info = Find(target, field);
            if (info == null)
            {
                throw new MissingFieldException(field);
            }
            // The cast throws InvalidCastException if the field holds another type.
            return (T)info.GetValue(target);
        }

        private static FieldInfo Find(object target, string field)
        {
            // Walks up the base types because reflection with NonPublic does not return private
            // fields declared on a base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs an event handler of a form or control, as a click does: btnX_Click gets the
        /// control btnX, where there is one, as its sender.
        /// </summary>
        internal static void Click(object target, string handler)
        {
            // For btnSave_Click, the text before the last underscore, btnSave, names the sender
            // field; a handler name without an underscore makes Substring throw.
            FieldInfo control = Find(target, handler.Substring(0, handler.LastIndexOf('_')));
            object sender = control == null ? null : control.GetValue(target);
            // Only non-public instance methods are searched; if none matches, GetMethod returns
            // null and the call throws NullReferenceException.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { sender, EventArgs.Empty });
        }
    }

    /// <summary>
    /// Answers what the program shows while a test runs: message boxes are recorded and
    /// answered, file dialogs get FileName, and other forms are handed to OnForm every 100 ms
    /// until they close.
    /// </summary>
    internal sealed class Robot : IDisposable
    {
        /// <summary>
        /// Written under a lock on the UI thread in Handle; LastMessage reads it under the same
        /// lock.
        /// </summary>
        internal readonly List<string> Messages = new List<string>();
        /// <summary>
        /// When set, yes/no boxes get No and OK/Cancel boxes get Cancel.
        /// </summary>
        internal bool Cancel;
        internal string FileName;
        internal Action<Form> OnForm;
        /// <summary>
        /// Used only on the robot thread; it keeps each message box or file dialog from being
        /// answered twice while it stays open across polls.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Thread thread;
        /// <summary>
        /// Volatile so the poll loop and queued handlers see the write made by Dispose.
        /// </summary>
        private volatile bool stopped;

        internal Robot()
        {
            // A background thread, so a robot left running never keeps the test process alive.
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        internal string LastMessage
        {
            get { lock (Messages) { return Messages.LastOrDefault(); } }
        }

        private void Run()
        {
            while (!stopped)
            {
                Thread.Sleep(100);
                Form[] forms;
                try
                {
                    // Forms opening or closing on the UI thread during the copy can make the
                    // enumeration throw; that tick is skipped and the next poll retries.
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form form in forms.Where(f => f.Visible && f.IsHandleCreated))
                {
                    // Message boxes and file dialogs are recognised by internal type name; every
                    // other form goes to OnForm on each tick.
                    bool dialog = form.GetType().Name == "MessageBoxForm" || form.GetType().Name == "DialogForm";
                    if (!dialog || answered.Add(form))
                    {
                        try
                        {
                            // BeginInvoke queues Handle on the form's own thread, where its
                            // controls may be touched, and does not wait for it.
                            form.BeginInvoke((MethodInvoker)(() => Handle(form)));
                        }
                        catch (Exception)
                        {
                            // The form closed meanwhile.
                        }
                    }
                }
            }
        }

        private void Handle(Form form)
        {
            // A handler queued just before Dispose still runs later, so it checks the flag and
            // does nothing.
            if (stopped)
            {
                return;
            }
            if (form.GetType().Name == "MessageBoxForm")
            {
                lock (Messages)
                {
                    Messages.Add(Env.Get<string>(form, "msgbox_text"));
                }
                MessageBoxButtons buttons = Env.Get<MessageBoxButtons>(form, "msgbox_buttons");
                // For example, YesNo with Cancel false gives Yes, OKCancel with Cancel true gives
                // Cancel, and any other box gets OK; setting DialogResult ends the modal box.
                form.DialogResult = buttons == MessageBoxButtons.YesNo ? (Cancel ? DialogResult.No : DialogResult.Yes)
                    : buttons == MessageBoxButtons.OKCancel && Cancel ? DialogResult.Cancel : DialogResult.OK;
            }
            else if (form.GetType().Name == "DialogForm")
            {
                FileDialog owner = Env.Get<FileDialog>(form, "owner");
                // Types FileName into the dialog's name box and presses its open/save button, as a
                // user would.
                Env.Get<ComboBox>(owner, "fileNameComboBox").Text = FileName;
                Env.Get<Button>(owner, "openSaveButton").PerformClick();
            }
            else if (OnForm != null && !form.IsDisposed)
            {
                OnForm(form);
            }
        }

        /// <summary>
        /// A disposed robot answers nothing more, so the next test's robot sees every dialog.
        /// </summary>
        public void Dispose()
        {
            // Join waits until the loop notices the flag, which takes at most one more 100 ms
            // sleep and a final pass.
            stopped = true;
            thread.Join();
        }
    }
}
