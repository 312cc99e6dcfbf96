/*
 * Entry point that installs crash handlers, points StructureMap at the calling assembly and the
 * assemblies holding three named types, parses the command line, and hands it to the starter view
 * with whether this process is the primary instance. Both crash handlers log if reporting is on,
 * show a generic error box and exit.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateEngine;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;

using StructureMap;

public class UpdateUiLauncher
{
    [STAThread]
    static void Main(string[] args)
    {
        // Set up some generic unhandled exception handlers
        AppDomain.CurrentDomain.UnhandledException += UnhandledHandler;
        // The handlers are attached first so failures in the setup below also reach a handler.
        Application.ThreadException += ThreadHandler;

        // Explicitly export classes to StructureMap
        StructureMapConfiguration.UseDefaultStructureMapConfigFile = false;
        StructureMapConfiguration.ScanAssemblies().IncludeTheCallingAssembly(); // presentation layer
        StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<UpdateConfig>(); // common class
        StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<CommandLine>(); // presentation layer
        StructureMapConfiguration.ScanAssemblies().IncludeAssemblyContainingType<TELRAVIK.UpdateWizard.UpdateEngine.UpdateEngine>(); // engine layer

        // Launch the wizard
        Application.EnableVisualStyles();
        // Must run before any window is created; SetCompatibleTextRenderingDefault throws if one
        // already exists.
        Application.SetCompatibleTextRenderingDefault(false);

        // Setup the presentation
        ICommandLine commandLine = ObjectFactory.GetInstance<ICommandLine>();
        // Parsing runs before the starter view is resolved, and the parsed object, not the raw
        // args, is passed on.
        commandLine.Parse(args);

        IUpdateServiceStarterView form = ObjectFactory.GetInstance<IUpdateServiceStarterView>();
        form.StartUpdateService(commandLine, _singleInstance.IsPrimaryInstance());
    }

    static void UnhandledHandler(object sender, UnhandledExceptionEventArgs e)
    {
        // ExceptionObject need not be an Exception; then ex is null and that null goes to
        // LogError.
        Exception ex = e.ExceptionObject as Exception;
        LogError("UpdateUIMain:UnhandledHandler", ex);

        ShowUnknownErrorMessage();
        Application.Exit();
    }

    static void ThreadHandler(object sender, ThreadExceptionEventArgs e)
    {
        LogError("UpdateUIMain:ThreadHandler", e.Exception);

        ShowUnknownErrorMessage();
        Application.Exit();
    }

    public static void ShowUnknownErrorMessage()
    {
        MessageBox.Show(string.Format(Resources.Error_Unknown_Description, Resources.ErrorContactSupportLinkText),
            Resources.Error_Unknown_Title, MessageBoxButtons.OK);
    }

    // Logs the provided error message and exception
    static private void LogError(string functionName, Exception exception)
    {
        // Every failure while logging is swallowed so the error box and exit in the handlers still
        // run.
        try
        {
            IReport report = ObjectFactory.GetInstance<IReport>();
            if (report.IsErrorReportingEnabled)
            {
                report.LogError(functionName, string.Empty, exception);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Read by Main to tell StartUpdateService whether this is the primary instance.
    /// </summary>
    static readonly SingleInstance _singleInstance = new SingleInstance("NIUpdateService");
}
