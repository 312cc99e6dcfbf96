using System.Windows.Forms;
using StructureMap;

/// <summary>
/// Shows the help of the application.
/// </summary>
[PluginFamily("Default")]
public interface IHelpViewer
{
    /// <summary>
    /// Shows the help topic for a keyword.
    /// </summary>
    /// <param name="parent">the parent form of this</param>
    /// <param name="keyword">the key word that help is suppose to go to</param>
    void ShowHelpTopic(Control parent, string keyword);

    /// <summary>
    /// Shows the contents of the help system.
    /// </summary>
    /// <param name="parent">the parent form of this</param>
    void ShowContents(Control parent);
}
