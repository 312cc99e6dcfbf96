/*
 * Gives each test its own machine: a GUID-named temporary root with a copy of the update-server
 * stub tree, and UpdateConstants paths and environment variables pointed into that root.
 * StructureMap is reset and made to scan the four program assemblies, so presenters come from the
 * container as in the running program. The static helpers run the starter presenter against a
 * recording view, pump WinForms messages until a condition holds, answer message boxes, and reach
 * into forms to find or click controls. Dispose resets the container, disposes open forms and
 * deletes the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UpdateService.Tests
{
    /// <summary>
    /// A fresh machine for one test: its own data folders, a copy of the update server stand-in,
    /// the installer and scheduler stand-ins, and the container scanning the program as it does.
    /// </summary>
    public sealed class TestEnvironment : IDisposable
    {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by every environment.
        /// </summary>
        public static readonly string StubsPath = FindStubs();

        public TestEnvironment()
        {
            // The "N" format gives 32 hex digits without hyphens, so each environment gets a
            // separate folder that Dispose can delete whole.
            Root = Path.Combine(Path.GetTempPath(), "UpdateServiceTests", Guid.NewGuid().ToString("N"));
            ServerPath = Path.Combine(Root, "server");
            foreach (string file in Directory.GetFiles(Path.Combine(StubsPath, "update-server"), "*", SearchOption.AllDirectories))
            {
                // Strips StubsPath, "update-server" and two separators to get the relative path;
                // for StubsPath "/repo/stubs" that is 11 + 13 + 2 = 26 characters, so
                // "/repo/stubs/update-server/a/b.xml" becomes "a/b.xml".
                string target = Path.Combine(ServerPath, file.Substring(StubsPath.Length + "update-server".Length + 2));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Builds a file: URI for the copied server folder; the appended "/" makes it end in a
            // slash.
            UpdateConstants.UpdateServerUrl = new Uri(ServerPath + "/").AbsoluteUri;
            UpdateConstants.MachineDataPath = Path.Combine(Root, "machine");
            UpdateConstants.UserDataPath = Path.Combine(Root, "user");
            // The installer and scheduler scripts are used in place from the stubs folder rather
            // than copied.
            UpdateConstants.InstallerExe = Path.Combine(StubsPath, "installer/install.sh");
            UpdateConstants.SchedulerCommand = Path.Combine(StubsPath, "scheduler/schtasks.sh");
            // Environment variables are process-wide and inherited by processes started
            // afterwards; ScheduledTask reads from this same scheduler folder.
            Environment.SetEnvironmentVariable("TELRAVIK_SCHEDULER_DIR", Path.Combine(Root, "scheduler"));
            Environment.SetEnvironmentVariable("TELRAVIK_INSTALL_ROOT", Path.Combine(Root, "installed"));

            // Clears instances left by a previous test, and turning off the config file leaves
            // assembly scanning as the only configuration.
            ObjectFactory.ResetDefaults();
            StructureMapConfiguration.UseDefaultStructureMapConfigFile = false;
            StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<UpdateUiLauncher>();
            StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<UpdateConfig>();
            StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<CommandLine>();
            StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<TELRAVIK.UpdateWizard.UpdateEngine.UpdateEngine>();
        }

        public string Root { get; private set; }

        public string ServerPath { get; private set; }

        /// <summary>
        /// The scheduler stand-in's record of the background check task, or null.
        /// </summary>
        public string ScheduledTask
        {
            get
            {
                // Newlines are replaced by spaces so a test can compare the record as one line.
                string task = Path.Combine(Root, "scheduler", BackgroundChecker.TaskName + ".task");
                return File.Exists(task) ? File.ReadAllText(task).Replace('\n', ' ') : null;
            }
        }

        /// <summary>
        /// Saves the user's options, so the first-run question is not asked.
        /// </summary>
        public void Configure()
        {
            new UpdateConfig().ScheduledChecking = false;
        }

        public void Dispose()
        {
            // The open forms are copied to a list first, because disposing a form changes
            // Application.OpenForms during enumeration; the recursive delete runs last.
            ObjectFactory.ResetDefaults();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// Runs the starter presenter on the command line, with a view that records its calls.
        /// </summary>
        public static RecordingStarterView Start(bool isPrimaryInstance, params string[] args)
        {
            var view = new RecordingStarterView();
            var commandLine = ObjectFactory.GetInstance<ICommandLine>();
            commandLine.Parse(args);
            // The view is assigned before starting so that calls the presenter makes during the
            // start are recorded.
            IUpdateServiceStarterPresenter presenter = ObjectFactory.GetInstance<IUpdateServiceStarterPresenter>();
            presenter.View = view;
            presenter.StartUpdateService(commandLine, isPrimaryInstance);
            return view;
        }

        /// <summary>
        /// Runs a command of the system and waits for it to end.
        /// </summary>
        public static void Run(string command, string args)
        {
            // Waits with no timeout.
            using (var process = System.Diagnostics.Process.Start(command, args))
                process.WaitForExit();
        }

        /// <summary>
        /// Handles the UI thread's messages until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            // The condition is checked before any pumping, so one already true returns at once;
            // otherwise each pass asserts the 30-second wall-clock deadline, handles pending
            // messages and sleeps 10 ms.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers each message box that opens with the result, and records its text, until disposed.
        /// </summary>
        public static MessageBoxAnswerer AnswerMessageBoxes(DialogResult result)
        {
            return new MessageBoxAnswerer(result);
        }

        /// <summary>
        /// Clicks the link as the user would.
        /// </summary>
        public static void Click(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is invoked by reflection with the first link,
            // raising LinkClicked as a real click would; a label with no links throws.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>
        /// Depth-first and pre-order: each child comes before its own descendants.
        /// </summary>
        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole tree; Single throws when no control or more than one control has
            // the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string FindStubs()
        {
            // Walks up from the test assembly's folder until one contains "stubs"; at the
            // file-system root GetDirectoryName returns null and Path.Combine throws.
            string folder = Path.GetDirectoryName(typeof(TestEnvironment).Assembly.Location);
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
                folder = Path.GetDirectoryName(folder);
            return Path.Combine(folder, "stubs");
        }
    }

    public sealed class MessageBoxAnswerer : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread and only while messages are handled, such as
        /// inside a modal box's loop or PumpUntil.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxAnswerer(DialogResult result)
        {
            Texts = new List<string>();
            m_timer.Tick += delegate
            {
                // Boxes are matched by a type name containing "MessageBox"; the title and every
                // private string field are joined with newlines, and setting DialogResult closes
                // the modal box with that answer.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    Texts.Add(form.Text + "\n" + string.Join("\n", form.GetType()
                        .GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                    form.DialogResult = result;
                }
            };
            m_timer.Start();
        }

        public List<string> Texts { get; private set; }

        public void Dispose()
        {
            // Stops the timer, so later boxes stay open.
            m_timer.Dispose();
        }
    }

    public class RecordingUrlLauncher : IUrlLauncher
    {
        /// <summary>
        /// Records launched URLs in order instead of opening them.
        /// </summary>
        public readonly List<string> Urls = new List<string>();

        public void LaunchUrl(string url)
        {
            Urls.Add(url);
        }
    }
}
