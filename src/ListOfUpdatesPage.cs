/*
 * Shows found updates in four sections of a scrolling panel, split by criticality and by whether
 * the serial number manager entitles the user to each update. The presenter calls Clear to build
 * empty sections and then AddUpdate once per update. It reads the user's choice back through
 * GetCheckedUpdates. Each checkbox change calls the presenter to recompute the status label, and
 * the remaining methods serve the select, warning and save actions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateEngine;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;

using StructureMap;

[Pluggable("Default")]
public partial class ListOfUpdatesPage : UpdateServicePageControl, IListOfUpdatesPageView
{
    private IListOfUpdatesPagePresenter _presenter;
    /// <summary>
    /// The four section fields stay null until Clear runs, so AddUpdate must not be called before
    /// Clear.
    /// </summary>
    private ListSectionControl _criticalUpdatesList;
    private ListSectionControl _nonCriticalUpdatesList;
    private ListSectionControl _criticalExpiredUpdatesList;
    private ListSectionControl _nonCriticalExpiredUpdatesList;

    public ListOfUpdatesPage()
    {
        // The presenter is resolved and given this view before InitializeComponent, so it holds
        // the view while the designer controls are still unset.
        _presenter = ObjectFactory.GetInstance<IListOfUpdatesPagePresenter>();
        _presenter.View = this; // IMPORTANT!  This line is required!

        // The resource filters replace the designer's filter, so that assignment must stay after
        // this call, which creates saveFileDialog.
        InitializeComponent();

        // add filters to save dialog 
        saveFileDialog.Filter = Resources.SaveFileDialogFilters;
    }

    private void updateList_CheckBoxCheckedChanged(object sender, EventArgs e)
    {
        _presenter.CalculateStatusLabel();
    }

    public override UpdateServicePagePresenterBase GetPresenter()
    {
        return (UpdateServicePagePresenterBase)_presenter;
    }

    public void Clear()
    {
        // Drops every earlier section and item before four new, empty sections are built around
        // updateListPanel.
        updateListPanel.Controls.Clear();
        _criticalUpdatesList = new ListSectionControl(updateListPanel, Resources.CriticalUpdatesHeader, false);
        _nonCriticalUpdatesList = new ListSectionControl(updateListPanel, Resources.NonCriticalUpdatesHeader, false);
        _criticalExpiredUpdatesList = new ListSectionControl(updateListPanel, Resources.CriticalUpdatesExpiredHeader, false);
        _nonCriticalExpiredUpdatesList = new ListSectionControl(updateListPanel, Resources.NonCriticalUpdatesExpiredHeader, false);
    }

    public void AddUpdate(UpdateBase update, bool isNationalInstrumentsUpdate, bool isInstalled)
    {
        UpdateControl updateListItem = new UpdateControl(update);
        updateListItem.SetIsCollapsed(isInstalled);
        updateListItem.SetChecked(isNationalInstrumentsUpdate);
        updateListItem.AddSelectedChanged(
            new EventHandler(updateList_CheckBoxCheckedChanged));
        var serialNumberManager = ObjectFactory.GetInstance<ISerialNumberManager>();
        bool isUserEntitledToUpdate = serialNumberManager.IsUserEntitledToUpdate(update);

        // Critical and not entitled goes to critical expired, critical and entitled to critical,
        // non-critical and entitled to non-critical, and the rest to non-critical expired. For
        // example, Critical true with entitlement false lands in _criticalExpiredUpdatesList. Each
        // add also makes its section visible.
        if (update.Critical && !isUserEntitledToUpdate)
        {
            _criticalExpiredUpdatesList.Visible = true;
            _criticalExpiredUpdatesList.AddControl(updateListItem);
        }
        else
        {
            if (update.Critical)
            {
                _criticalUpdatesList.Visible = true;
                _criticalUpdatesList.AddControl(updateListItem);
            }
            else if (isUserEntitledToUpdate)
            {
                _nonCriticalUpdatesList.Visible = true;
                _nonCriticalUpdatesList.AddControl(updateListItem);
            }
            else
            {
                _nonCriticalExpiredUpdatesList.Visible = true;
                _nonCriticalExpiredUpdatesList.AddControl(updateListItem);
            }
        }
    }

    public void AddSspExpiredWarningToUpdate(UpdateBase update, DateTime supportEndDate)
    {
        // Appends one warning to the update itself, with the end date in the current culture's
        // short format, so calling twice adds two entries.
        update.WarningMessages.Add(
            new WarningMessage(
            string.Format(Resources.SspServiceExpired, supportEndDate.ToShortDateString()),
            Resources.SspServiceExpiredMoreInfo,
            Resources.SspServiceExpiredMoreInfoURL));
    }

    public void AddSspNotFoundWarningToUpdate(UpdateBase update)
    {
        update.WarningMessages.Add(
            new WarningMessage(
            Resources.SspServiceNotFound,
            Resources.SspServiceNotFoundMoreInfo,
            Resources.SspServiceNotFoundMoreInfoURL));
    }

    public IEnumerable<UpdateBase> GetCheckedUpdates()
    {
        // Nothing is read until the result is enumerated, so it reflects the checkboxes at that
        // moment.
        foreach (UpdateControl updateListItem in EnumerateUpdateListItems())
            if (updateListItem.GetChecked())
                yield return updateListItem.GetPendingUpdate();
    }

    private IEnumerable<UpdateControl> EnumerateUpdateListItems()
    {
        foreach (Control control in updateListPanel.Controls)
        {
            // The cast requires every child of updateListPanel to be a ListSectionControl and
            // every content control to be an UpdateControl; any other control throws
            // InvalidCastException.
            ListSectionControl updateCategoryPanel = (ListSectionControl)control;
            foreach (UpdateControl updateListItem in updateCategoryPanel.GetContentControls())
                yield return updateListItem;
        }
    }

    public bool DisplayWarningMessages(IEnumerable<WarningMessage> warningMessages)
    {
        // Builds the header, one bulleted line per warning and the question; with no warnings only
        // the header and question appear. Returns true only when the user presses OK.
        StringBuilder builder = new StringBuilder(string.Format("{0}\n\n", Resources.UnresolvedWarningsMessage));
        foreach (WarningMessage warningMessage in warningMessages)
            builder.AppendFormat("* {0}\n", warningMessage.Text);
        builder.AppendFormat("\n{0}", Resources.UnresolvedWarningsQuestion);
        return (MessageBox.Show(builder.ToString(), Resources.UpdateServiceDialogTitle, MessageBoxButtons.OKCancel)
            == DialogResult.OK);
    }

    public void SelectAll()
    {
        // Items with a disabled checkbox are left as they are, while SelectNone clears every item.
        foreach (UpdateControl updateListItem in EnumerateUpdateListItems())
            if (updateListItem.IsCheckboxEnabled())
                updateListItem.SetChecked(true);
    }

    public void SelectNone()
    {
        foreach (UpdateControl updateListItem in EnumerateUpdateListItems())
            updateListItem.SetChecked(false);
    }

    public void SaveUpdateList(IEnumerable<UpdateBase> updates)
    {
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // Extension matching ignores case, so "report.PDF" is written as PDF too.
                switch (new FileInfo(saveFileDialog.FileName).Extension.ToLowerInvariant())
                {
                    // Any extension other than .pdf, including none, gets the plain text writer.
                    case ".pdf":
                        UpdateReportWriter.WriteReport(saveFileDialog.FileName, updates, new PdfWriter());
                        break;
                    case ".txt":
                    default:
                        UpdateReportWriter.WriteReport(saveFileDialog.FileName, updates, new PlaintextWriter());
                        break;
                }
            }
            catch (IOException)
            {
                // IOException is caught before the general catch so file errors get their own
                // message, and any other exception shows the general one.
                MessageBox.Show(
                    Resources.SaveErrorString,
                    Resources.SaveErrorTitle,
                    MessageBoxButtons.OK
                );
            }
            catch
            {
                MessageBox.Show(
                    Resources.SaveGeneralError,
                    Resources.SaveErrorTitle,
                    MessageBoxButtons.OK
                );
            }
        }
    }
}
