/*
 * Lets the user edit the update-checking schedule and two system settings: whether the update
 * service is enabled, and installer caching. The constructor keeps the options object, and the
 * Load handler fills the drop-downs, selects the stored values and shows the current system state
 * and admin locks. On OK, each changed system setting is applied by launching the update service
 * executable with an argument and then re-reading the real state; cancel or failure stops there.
 * Only after that are the schedule values written to the options object and handed to the
 * background checker.
 */
using System;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using TELRAVIK.UpdateWizard.Common;

public class UpdateOptionsDialog : Form
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.PictureBox updateServiceLogoPicture;
    private System.Windows.Forms.TabPage optionsSystemTabPage;
    private System.Windows.Forms.TabPage optionsUserTabPage;
    private System.Windows.Forms.GroupBox generalGroup;
    private System.Windows.Forms.ComboBox updateActionsDropDown;
    private System.Windows.Forms.Label optionsCriticalUpdatesLabel;
    private System.Windows.Forms.ComboBox hourDropDown;
    private System.Windows.Forms.ComboBox dayDropDown;
    private System.Windows.Forms.Label optionsAtLabel;
    private System.Windows.Forms.Label optionsCheckForUpdatesLabel;
    private System.Windows.Forms.CheckBox enableScheduledChecking;
    private System.Windows.Forms.TabControl optionsTabControl;
    private System.Windows.Forms.CheckBox UpdateCachingCheckBox;
    private System.Windows.Forms.CheckBox optionsEnableUpdateServiceCheckBox;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.GroupBox optionsSystemOptionsGroupBox;
    private System.Windows.Forms.Label optionsVersionLabel;

    /// <summary>
    /// Read in the Load handler and written only by okButton_Click, so closing through Cancel
    /// leaves it unchanged.
    /// </summary>
    private IUpdateOptions m_updateOptions;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.updateServiceLogoPicture = new System.Windows.Forms.PictureBox();
        this.optionsSystemTabPage = new System.Windows.Forms.TabPage();
        this.optionsSystemOptionsGroupBox = new System.Windows.Forms.GroupBox();
        this.optionsEnableUpdateServiceCheckBox = new System.Windows.Forms.CheckBox();
        this.UpdateCachingCheckBox = new System.Windows.Forms.CheckBox();
        this.optionsUserTabPage = new System.Windows.Forms.TabPage();
        this.generalGroup = new System.Windows.Forms.GroupBox();
        this.updateActionsDropDown = new System.Windows.Forms.ComboBox();
        this.optionsCriticalUpdatesLabel = new System.Windows.Forms.Label();
        this.hourDropDown = new System.Windows.Forms.ComboBox();
        this.dayDropDown = new System.Windows.Forms.ComboBox();
        this.optionsAtLabel = new System.Windows.Forms.Label();
        this.optionsCheckForUpdatesLabel = new System.Windows.Forms.Label();
        this.enableScheduledChecking = new System.Windows.Forms.CheckBox();
        this.optionsTabControl = new System.Windows.Forms.TabControl();
        this.helpButton = new System.Windows.Forms.Button();
        this.optionsVersionLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.updateServiceLogoPicture)).BeginInit();
        this.optionsSystemTabPage.SuspendLayout();
        this.optionsSystemOptionsGroupBox.SuspendLayout();
        this.optionsUserTabPage.SuspendLayout();
        this.generalGroup.SuspendLayout();
        this.optionsTabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.okButton.Location = new System.Drawing.Point(233, 296);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cancelButton.Location = new System.Drawing.Point(314, 296);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // updateServiceLogoPicture
        // 
        this.updateServiceLogoPicture.BackColor = System.Drawing.Color.White;
        this.updateServiceLogoPicture.Dock = System.Windows.Forms.DockStyle.Top;
        this.updateServiceLogoPicture.Image = TELRAVIK.UpdateWizard.UpdateView.Properties.Resources.UpdateServiceLogo;
        this.updateServiceLogoPicture.Location = new System.Drawing.Point(0, 0);
        this.updateServiceLogoPicture.Name = "updateServiceLogoPicture";
        this.updateServiceLogoPicture.Size = new System.Drawing.Size(412, 69);
        this.updateServiceLogoPicture.TabIndex = 7;
        this.updateServiceLogoPicture.TabStop = false;
        // 
        // optionsSystemTabPage
        // 
        this.optionsSystemTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.optionsSystemTabPage.Controls.Add(this.optionsSystemOptionsGroupBox);
        this.optionsSystemTabPage.Location = new System.Drawing.Point(4, 22);
        this.optionsSystemTabPage.Name = "optionsSystemTabPage";
        this.optionsSystemTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.optionsSystemTabPage.Size = new System.Drawing.Size(373, 181);
        this.optionsSystemTabPage.TabIndex = 1;
        this.optionsSystemTabPage.Text = "System Options";
        // 
        // optionsSystemOptionsGroupBox
        // 
        this.optionsSystemOptionsGroupBox.Controls.Add(this.optionsEnableUpdateServiceCheckBox);
        this.optionsSystemOptionsGroupBox.Controls.Add(this.UpdateCachingCheckBox);
        this.optionsSystemOptionsGroupBox.ForeColor = System.Drawing.Color.Black;
        this.optionsSystemOptionsGroupBox.Location = new System.Drawing.Point(28, 16);
        this.optionsSystemOptionsGroupBox.Name = "optionsSystemOptionsGroupBox";
        this.optionsSystemOptionsGroupBox.Size = new System.Drawing.Size(311, 130);
        this.optionsSystemOptionsGroupBox.TabIndex = 5;
        this.optionsSystemOptionsGroupBox.TabStop = false;
        this.optionsSystemOptionsGroupBox.Text = "System changes affect all users on this computer";
        // 
        // optionsEnableUpdateServiceCheckBox
        // 
        this.optionsEnableUpdateServiceCheckBox.Location = new System.Drawing.Point(32, 34);
        this.optionsEnableUpdateServiceCheckBox.Name = "optionsEnableUpdateServiceCheckBox";
        this.optionsEnableUpdateServiceCheckBox.Size = new System.Drawing.Size(239, 36);
        this.optionsEnableUpdateServiceCheckBox.TabIndex = 3;
        this.optionsEnableUpdateServiceCheckBox.Text = "Enable Update Service for All Users";
        this.optionsEnableUpdateServiceCheckBox.UseVisualStyleBackColor = true;
        this.optionsEnableUpdateServiceCheckBox.CheckedChanged += new System.EventHandler(this.optionsEnableUpdateServiceCheckBox_CheckedChanged);
        // 
        // UpdateCachingCheckBox
        // 
        this.UpdateCachingCheckBox.Location = new System.Drawing.Point(32, 74);
        this.UpdateCachingCheckBox.Name = "optionsEnableCachingCheckBox";
        this.UpdateCachingCheckBox.Size = new System.Drawing.Size(224, 40);
        this.UpdateCachingCheckBox.TabIndex = 4;
        this.UpdateCachingCheckBox.Text = "Enable Update Caching";
        this.UpdateCachingCheckBox.UseVisualStyleBackColor = true;
        this.UpdateCachingCheckBox.CheckedChanged += new System.EventHandler(this.UpdateCachingCheckBox_CheckedChanged);
        // 
        // optionsUserTabPage
        // 
        this.optionsUserTabPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.optionsUserTabPage.Controls.Add(this.generalGroup);
        this.optionsUserTabPage.Location = new System.Drawing.Point(4, 22);
        this.optionsUserTabPage.Name = "optionsUserTabPage";
        this.optionsUserTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.optionsUserTabPage.Size = new System.Drawing.Size(373, 181);
        this.optionsUserTabPage.TabIndex = 0;
        this.optionsUserTabPage.Text = "Update Options";
        // 
        // generalGroup
        // 
        this.generalGroup.Controls.Add(this.updateActionsDropDown);
        this.generalGroup.Controls.Add(this.optionsCriticalUpdatesLabel);
        this.generalGroup.Controls.Add(this.hourDropDown);
        this.generalGroup.Controls.Add(this.dayDropDown);
        this.generalGroup.Controls.Add(this.optionsAtLabel);
        this.generalGroup.Controls.Add(this.optionsCheckForUpdatesLabel);
        this.generalGroup.Controls.Add(this.enableScheduledChecking);
        this.generalGroup.Location = new System.Drawing.Point(28, 16);
        this.generalGroup.Name = "generalGroup";
        this.generalGroup.Size = new System.Drawing.Size(311, 130);
        this.generalGroup.TabIndex = 3;
        this.generalGroup.TabStop = false;
        // 
        // updateActionsDropDown
        // 
        this.updateActionsDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.updateActionsDropDown.FormattingEnabled = true;
        this.updateActionsDropDown.Location = new System.Drawing.Point(8, 86);
        this.updateActionsDropDown.Name = "updateActionsDropDown";
        this.updateActionsDropDown.Size = new System.Drawing.Size(297, 21);
        this.updateActionsDropDown.TabIndex = 3;
        // 
        // optionsCriticalUpdatesLabel
        // 
        this.optionsCriticalUpdatesLabel.AutoSize = true;
        this.optionsCriticalUpdatesLabel.ForeColor = System.Drawing.Color.Black;
        this.optionsCriticalUpdatesLabel.Location = new System.Drawing.Point(6, 70);
        this.optionsCriticalUpdatesLabel.Name = "optionsCriticalUpdatesLabel";
        this.optionsCriticalUpdatesLabel.Size = new System.Drawing.Size(124, 13);
        this.optionsCriticalUpdatesLabel.TabIndex = 3;
        this.optionsCriticalUpdatesLabel.Text = "Types of updates to find:";
        // 
        // hourDropDown
        // 
        this.hourDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.hourDropDown.FormattingEnabled = true;
        this.hourDropDown.Location = new System.Drawing.Point(233, 36);
        this.hourDropDown.Name = "hourDropDown";
        this.hourDropDown.Size = new System.Drawing.Size(72, 21);
        this.hourDropDown.TabIndex = 2;
        // 
        // dayDropDown
        // 
        this.dayDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dayDropDown.FormattingEnabled = true;
        this.dayDropDown.Location = new System.Drawing.Point(9, 36);
        this.dayDropDown.Name = "dayDropDown";
        this.dayDropDown.Size = new System.Drawing.Size(174, 21);
        this.dayDropDown.TabIndex = 1;
        // 
        // optionsAtLabel
        // 
        this.optionsAtLabel.ForeColor = System.Drawing.Color.Black;
        this.optionsAtLabel.Location = new System.Drawing.Point(189, 39);
        this.optionsAtLabel.Name = "optionsAtLabel";
        this.optionsAtLabel.Size = new System.Drawing.Size(38, 13);
        this.optionsAtLabel.TabIndex = 1;
        this.optionsAtLabel.Text = "at";
        this.optionsAtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // optionsCheckForUpdatesLabel
        // 
        this.optionsCheckForUpdatesLabel.AutoSize = true;
        this.optionsCheckForUpdatesLabel.ForeColor = System.Drawing.Color.Black;
        this.optionsCheckForUpdatesLabel.Location = new System.Drawing.Point(6, 19);
        this.optionsCheckForUpdatesLabel.Name = "optionsCheckForUpdatesLabel";
        this.optionsCheckForUpdatesLabel.Size = new System.Drawing.Size(97, 13);
        this.optionsCheckForUpdatesLabel.TabIndex = 1;
        this.optionsCheckForUpdatesLabel.Text = "Check for updates:";
        // 
        // enableScheduledChecking
        // 
        this.enableScheduledChecking.AutoSize = true;
        this.enableScheduledChecking.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.enableScheduledChecking.ForeColor = System.Drawing.Color.Black;
        this.enableScheduledChecking.Location = new System.Drawing.Point(8, -1);
        this.enableScheduledChecking.Name = "optionsEnableScheduledChecking";
        this.enableScheduledChecking.Size = new System.Drawing.Size(148, 17);
        this.enableScheduledChecking.TabIndex = 0;
        this.enableScheduledChecking.Text = "Enable Periodic Checking";
        this.enableScheduledChecking.UseVisualStyleBackColor = false;
        this.enableScheduledChecking.CheckedChanged += new System.EventHandler(this.enableScheduledChecking_CheckedChanged);
        // 
        // optionsTabControl
        // 
        this.optionsTabControl.Controls.Add(this.optionsUserTabPage);
        this.optionsTabControl.Controls.Add(this.optionsSystemTabPage);
        this.optionsTabControl.Location = new System.Drawing.Point(12, 78);
        this.optionsTabControl.Name = "optionsTabControl";
        this.optionsTabControl.SelectedIndex = 0;
        this.optionsTabControl.Size = new System.Drawing.Size(381, 207);
        this.optionsTabControl.TabIndex = 5;
        // 
        // helpButton
        // 
        this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.helpButton.Location = new System.Drawing.Point(16, 296);
        this.helpButton.Name = "helpButton";
        this.helpButton.Size = new System.Drawing.Size(75, 23);
        this.helpButton.TabIndex = 8;
        this.helpButton.Text = "Help";
        this.helpButton.UseVisualStyleBackColor = true;
        this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
        // 
        // optionsVersionLabel
        // 
        this.optionsVersionLabel.BackColor = System.Drawing.Color.Transparent;
        this.optionsVersionLabel.Location = new System.Drawing.Point(290, 78);
        this.optionsVersionLabel.Name = "optionsVersionLabel";
        this.optionsVersionLabel.Size = new System.Drawing.Size(100, 19);
        this.optionsVersionLabel.TabIndex = 9;
        this.optionsVersionLabel.Text = "Version 1.0";
        this.optionsVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // UpdateOptionsDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(412, 328);
        this.Controls.Add(this.optionsVersionLabel);
        this.Controls.Add(this.helpButton);
        this.Controls.Add(this.updateServiceLogoPicture);
        this.Controls.Add(this.optionsTabControl);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "UpdateOptionsDialog";
        this.Text = "Update Service Preferences";
        this.Load += new System.EventHandler(this.UpdateOptionsDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.updateServiceLogoPicture)).EndInit();
        this.optionsSystemTabPage.ResumeLayout(false);
        this.optionsSystemOptionsGroupBox.ResumeLayout(false);
        this.optionsUserTabPage.ResumeLayout(false);
        this.generalGroup.ResumeLayout(false);
        this.generalGroup.PerformLayout();
        this.optionsTabControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    public UpdateOptionsDialog(IUpdateOptions in_updateOptions)
    {
        m_updateOptions = in_updateOptions;
        InitializeComponent();
        // The version label's text comes from the resources, with a {0} for the version.
        ControlHelper.LocalizeForm(this);
        ControlHelper.SetManagedFonts(this);

        // show the service version in the version label
        try
        {
            // Any exception here, such as a FormatException from a malformed template, hides the
            // label instead of letting construction of the dialog fail.
            optionsVersionLabel.Text = string.Format(optionsVersionLabel.Text, UpdateConstants.UpdateServiceVersion.ToString());
        }
        catch
        { 
            optionsVersionLabel.Hide(); 
        }
    }

    /// <summary>
    /// Enables or disables the day, hour and update-type drop-downs together; the
    /// scheduled-checking checkbox itself is not touched.
    /// </summary>
    private void EnableGlobalScheduleControls(bool in_enable)
    {
        dayDropDown.Enabled = in_enable;
        hourDropDown.Enabled = in_enable;
        updateActionsDropDown.Enabled = in_enable;
    }

    private void UpdateOptionsDialog_Load(object sender, EventArgs e)
    {
        // setup the drop down boxes
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownEveryDay, (int)OptionsScheduleDays.EVERY_DAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownSunday, (int)OptionsScheduleDays.SUNDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownMonday, (int)OptionsScheduleDays.MONDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownTuesday, (int)OptionsScheduleDays.TUESDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownWednesday, (int)OptionsScheduleDays.WEDNESDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownThursday, (int)OptionsScheduleDays.THURSDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownFriday, (int)OptionsScheduleDays.FRIDAY));
        dayDropDown.Items.Add(new DropDownItem(Resources.DayDropDownSaturday, (int)OptionsScheduleDays.SATURDAY));

        // Hour items carry numbers 0 to 23, with the HourDropDown24 text given number 0, so a
        // stored ScheduleHour maps straight to one item.
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown24, 0));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown1, 1));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown2, 2));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown3, 3));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown4, 4));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown5, 5));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown6, 6));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown7, 7));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown8, 8));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown9, 9));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown10, 10));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown11, 11));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown12, 12));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown13, 13));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown14, 14));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown15, 15));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown16, 16));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown17, 17));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown18, 18));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown19, 19));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown20, 20));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown21, 21));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown22, 22));
        hourDropDown.Items.Add(new DropDownItem(Resources.HourDropDown23, 23));

        // Each item keeps its enum value as Number, which SetComboBoxSelection matches against and
        // okButton_Click casts back.
        updateActionsDropDown.Items.Add(new DropDownItem(Resources.UpdateActionsDropDown_All, (int)OptionsUpdateSelection.ALL));
        updateActionsDropDown.Items.Add(new DropDownItem(Resources.UpdateActionsDropDown_Critical, (int)OptionsUpdateSelection.CRITICAL));

        // load the values from the options object
        SetComboBoxSelection(dayDropDown, (int)m_updateOptions.ScheduleDay);
        SetComboBoxSelection(hourDropDown, m_updateOptions.ScheduleHour);
        SetComboBoxSelection(updateActionsDropDown, (int)m_updateOptions.UpdateSelection);
        enableScheduledChecking.Checked = m_updateOptions.ScheduledChecking;
        // Called explicitly because setting Checked raises CheckedChanged only when the value
        // changes; e.g. when the stored value is false, the handler never runs.
        this.EnableGlobalScheduleControls(enableScheduledChecking.Checked);

        // get the install caching enabled/disabled
        this.GetInstallCachingState();

        // Repopulate the system options
        DoRepopulateSystemOptions();
    }

    /// <summary>
    /// Finds and selects the drop down menu item with the correct number attaced to it
    /// </summary>
    private static void SetComboBoxSelection(ComboBox in_comboBox, int in_selectedNumber)
    {
        // Selects the first item whose Number equals the wanted value; if none matches, the
        // current selection is left as it was.
        foreach (DropDownItem item in in_comboBox.Items)
        {
            if (item.Number == in_selectedNumber)
            {
                in_comboBox.SelectedItem = item;
                break;
            }
        }
    }

    private void GetInstallCachingState()
    {
        // If the value changes, CheckedChanged fires and refreshes the shield on the OK button.
        UpdateCachingCheckBox.Checked = UpdateConstants.InstallerCacheEnabled;
    }

    /// <summary>
    /// Repopulate the system options based on the current state.
    /// </summary>
    private void DoRepopulateSystemOptions()
    {
        // determine if these options are locked otherwise
        bool updateServiceEnabled = UpdateServiceEnabled();
        // A change here raises CheckedChanged, which recomputes the OK button's shield.
        optionsEnableUpdateServiceCheckBox.Checked = updateServiceEnabled;

        if (!updateServiceEnabled)
        {
            // This runs after the Load handler's EnableGlobalScheduleControls call, so a disabled
            // service overrides the stored scheduled-checking choice and greys out all schedule
            // controls.
            enableScheduledChecking.Enabled = false;
            EnableGlobalScheduleControls(false);
        }
        // Under a site global lock the checkbox is both unchecked and disabled; a local admin
        // disable alone unchecks it but still lets the user change it.
        optionsEnableUpdateServiceCheckBox.Enabled = UpdateConstants.SiteAdminDisable != SiteAdminModes.UPDATESERVICE_ADMIN_GLOBAL_LOCK;
    }

    private static bool UpdateServiceEnabled()
    {
        // Both must hold: there is no site-wide global lock and no local admin disable.
        return UpdateConstants.SiteAdminDisable != SiteAdminModes.UPDATESERVICE_ADMIN_GLOBAL_LOCK &&
               !UpdateConstants.LocalAdminDisable;
    }

    private void helpButton_Click(object sender, EventArgs e)
    {
        IHelpViewer helpViewer = StructureMap.ObjectFactory.GetInstance<IHelpViewer>();
        helpViewer.ShowHelpTopic(this, "US_UpdateOptionsDialog.html");
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }



    private void okButton_Click(object sender, EventArgs e)
    {
        // Do this one before the (global or local) schedule stuff so that we only have one
        // dialog and reboot if the user says yes to disabling everything.
        if (UpdateCachingCheckBox.Checked != UpdateConstants.InstallerCacheEnabled)
        {
            // The warning is shown only when caching is being turned off; turning it on launches
            // the executable without asking. A false return (the user cancelled, or Launch
            // returned -1) keeps the dialog open with nothing saved.
            if (!RunUpdateServiceConfigIfNecessary(!UpdateCachingCheckBox.Checked, Resources.CachingDisableWarning, "-changeCacheState"))
            {
                return;
            }
            // Re-reads the real state after the executable ran. If it still differs, the user is
            // told, the checkbox is reset to the real state and the method returns without saving
            // the schedule, so OK must be pressed again.
            if (UpdateConstants.InstallerCacheEnabled != UpdateCachingCheckBox.Checked)
            {
                if (UpdateCachingCheckBox.Checked)
                    ShowMessage(Resources.Warning_enableCaching);
                else
                    ShowMessage(Resources.Warning_disableCaching);
                UpdateCachingCheckBox.Checked = UpdateConstants.InstallerCacheEnabled;
                return;
            }
        }

        if (optionsEnableUpdateServiceCheckBox.Checked != UpdateServiceEnabled())
        {
            // Same confirm, launch and verify sequence as for caching, using -changeGlobalState;
            // confirmation is asked only when the service is being disabled.
            if (!RunUpdateServiceConfigIfNecessary(!optionsEnableUpdateServiceCheckBox.Checked, Resources.UpdateServiceDisableWarning, "-changeGlobalState"))
            {
                return;
            }
            if (optionsEnableUpdateServiceCheckBox.Checked != UpdateServiceEnabled())
            {
                if (optionsEnableUpdateServiceCheckBox.Checked)
                    ShowMessage(Resources.Warning_enableUpdateService);
                else
                    ShowMessage(Resources.Warning_disableUpdateService);
                // Resetting to the real state raises CheckedChanged, which recomputes the shield
                // on OK.
                optionsEnableUpdateServiceCheckBox.Checked = UpdateServiceEnabled();
                return;
            }
        }

        m_updateOptions.ScheduledChecking = enableScheduledChecking.Checked;
        // Each cast reads the Number stored with the selected DropDownItem, turning the displayed
        // choice back into the enum or hour value.
        m_updateOptions.ScheduleDay = (OptionsScheduleDays)((DropDownItem)dayDropDown.SelectedItem).Number;
        m_updateOptions.ScheduleHour = ((DropDownItem)hourDropDown.SelectedItem).Number;
        m_updateOptions.UpdateSelection = (OptionsUpdateSelection)((DropDownItem)updateActionsDropDown.SelectedItem).Number;

        // pass the schedule days and hour to the back ground checker here not because it doesn't
        // know about the options object, but in case it encounters an error, it saves it there.
        // If it were to talk to the options object, there could be errors that we would save in
        // a different place that user interface explicitly commits.
        IBackgroundChecker bgc = StructureMap.ObjectFactory.GetInstance<IBackgroundChecker>();
        // Checking is scheduled only when the user enabled it and the service is enabled after any
        // change above; e.g. a ticked box with a locally disabled service passes false.
        bgc.ScheduleBackgroundChecking(m_updateOptions.ScheduledChecking && UpdateServiceEnabled(), m_updateOptions.ScheduleDay, m_updateOptions.ScheduleHour);

        // go ahead and close this out now
        Close();
    }

    private void enableScheduledChecking_CheckedChanged(object sender, EventArgs e)
    {
        // This handler is attached only to enableScheduledChecking, so the sender is that
        // checkbox.
        EnableGlobalScheduleControls((sender as CheckBox).Checked);
    }

    private void optionsEnableUpdateServiceCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateNotificationIcons();
    }

    private void UpdateCachingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateNotificationIcons();
    }

    private void UpdateNotificationIcons()
    {
        // The shield is shown while either system setting differs from its real state, that is
        // whenever pressing OK would launch the update service executable.
        UIUtils.SetShieldIcon(okButton, (optionsEnableUpdateServiceCheckBox.Checked != UpdateServiceEnabled()) ||
            (UpdateConstants.InstallerCacheEnabled != UpdateCachingCheckBox.Checked));
    }

    /// <summary>
    /// Optionally asks the user to confirm, then runs the update service with the given argument.
    /// </summary>
    /// <returns>false if the user cancelled or the update service could not be run</returns>
    private static bool RunUpdateServiceConfigIfNecessary(bool in_showWarning, string in_warning, string in_argument)
    {
        // Starts as OK so that, when no warning is needed, the launch goes ahead without asking.
        DialogResult result = DialogResult.OK;
        if (in_showWarning)
        {
            result = MessageBox.Show(in_warning, Resources.UpdateServiceDialogTitle, MessageBoxButtons.OKCancel);
        }
        if (result == DialogResult.OK)
        {
            ILaunchProcess launcher = StructureMap.ObjectFactory.GetInstance<ILaunchProcess>();
            // Only a return of -1 from Launch counts as failure; any other value is treated as
            // success.
            return launcher.Launch(UpdateConstants.UpdateServiceExe, in_argument, true, true) != -1;
        }
        return false;
    }

    private static void ShowMessage(string in_message)
    {
        // Used after a system change did not take effect; it offers only an OK button.
        MessageBox.Show(in_message, Resources.UpdateServiceDialogTitle, MessageBoxButtons.OK);
    }
}
