#region

using System.IO;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

#endregion

/// <summary>
/// Help class for the whole application
/// </summary>
[Pluggable("Default")]
public class HelpViewer : IHelpViewer
{
    private const string HelpFolder = "Documentation";
    private readonly string m_helpFilePath;
    private static Form s_dummyForm;

    /// <summary>
    /// Initializes a new instance of the <see cref="HelpViewer"/> class.
    /// </summary>
    public HelpViewer()
    {
        // The path is UpdateServicePath\Documentation\<HelpFileName>, built once per instance.
        m_helpFilePath = Path.Combine(
            Path.Combine(UpdateConstants.UpdateServicePath, HelpFolder),
            Resources.HelpFileName);
    }
    #region IHelpViewer Members

    /// <summary>
    /// Shows the help used for reading documentation 
    /// </summary>
    /// <param name="parent">the parent form of this</param>
    /// <param name="keyword">the key word that help is suppose to go to</param>
    public void ShowHelpTopic(Control parent, string keyword)
    {
        // The file's existence is checked on every call, so a help file added after construction
        // is still found.
        if (File.Exists(m_helpFilePath))
        {
            // The help window gets the dummy form as its owner rather than parent. parent is used
            // only for the not-found message.
            Help.ShowHelp(CreateDummyForm(), m_helpFilePath, keyword);
        }
        else
        {
            ShowHelpNotFoundMessage(parent);
        }            
    }

    /// <summary>
    /// Shows the help for the whole help system
    /// </summary>
    /// <param name="parent"> the parent form of this</param>
    public void ShowTableOfContents(Control parent)
    {
        if (File.Exists(m_helpFilePath))
        {
            Help.ShowHelp(CreateDummyForm(), m_helpFilePath, HelpNavigator.TableOfContents);
        }
        else
        {
            ShowHelpNotFoundMessage(parent);
        }
    }

    /// <summary>
    /// Shows the table of contents of the help system.
    /// </summary>
    /// <param name="parent">the parent form of this</param>
    void IHelpViewer.ShowContents(Control parent)
    {
        // The interface call forwards to the public table-of-contents method, so both behave the
        // same.
        ShowTableOfContents(parent);
    }

    #endregion
    /// <summary>
    /// Method which show help not found message.
    /// </summary>
    /// <param name="parent">The parent of the help message.</param>
    private static void ShowHelpNotFoundMessage(Control parent)
    {
        MessageBox.Show(parent,
            Resources.HelpDocumentNotFoundBody,
            Resources.HelpDocumentNotFoundTitle, 
            MessageBoxButtons.OK);
    }

    /// <summary>
    /// Creates the dummy form once; later help calls get the same form, so no window handle is
    /// left behind per call.
    /// </summary>
    /// <returns>Returns a form for HTML help to work.</returns>
    private static Form CreateDummyForm()
    {
        if (s_dummyForm != null)
            return s_dummyForm;
        Form dummyForm = s_dummyForm = new Form();
        // Forces the form's window handle to be created, so the help call has a real window to own
        // it even though the form is never shown.
        dummyForm.CreateControl();
        return dummyForm;
    }
}
