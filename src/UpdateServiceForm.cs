/*
 * Acts as the view for an update-service presenter: the constructor registers the form with the
 * presenter, builds the controls and then localizes their text. Button and link handlers only
 * forward clicks to the presenter, which in turn drives the form through DisplayPage,
 * EnableUIElements, SetStatusLabel and the dialog methods. Pages are swapped into the area between
 * the logo and the bottom button panel. Helper services such as the URL launcher, help viewer,
 * options and access mode are resolved from StructureMap's ObjectFactory each time they are
 * needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;


using StructureMap;

[Pluggable("Default")]
public class UpdateServiceForm : Form, IUpdateServiceView
{
    private IContainer components;
    private Button installButton;
    private Button cancelButton;
    private LinkLabel updateOptionsLink;
    private LinkLabel privacyPolicyLink;
    private Label selectedItemStatusLabel;
    private Panel bottomPanel;
    private FlowLayoutPanel bottomFlowPanel;
    private Panel headerPanel;
    private PictureBox updateServiceLogo;
    private Button finishButton;
    private Button backButton;
    private LinkLabel saveUpdateListLink;
    private SaveFileDialog saveFileDialog;
    private Button helpButton;
    private Button checkForUpdatesButton;
    private LinkLabel selectNoneLink;
    private LinkLabel selectAllLink;
    private FlowLayoutPanel flowLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanel2;
    private IUpdateServicePresenter presenter;
    /// <summary>
    /// Page now shown between the logo and the bottom panel; null until the first DisplayPage call.
    /// </summary>
    private Control currentPage;

    public UpdateServiceForm( IUpdateServicePresenter presenter)
    {
        this.presenter = presenter;
        // The presenter gets the view before InitializeComponent runs, so any call back into this
        // form from the View setter would find every control still null.
        presenter.View = this;
        InitializeComponent();
        // Runs after InitializeComponent because ApplyLocalizedText walks the control tree looking
        // up "Control_<Name>" resources, overwriting designer text only where a resource string
        // exists.
        ControlHelper.ApplyLocalizedText( this );
    }

    /// <summary>
    /// Lets DisplayPage queue ChangePageView through BeginInvoke.
    /// </summary>
    private delegate void PageDisplayDelegate(IPageView control);

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    void IUpdateServiceView.Close()
    {
        Close();
    }

    IUpdateServicePresenter IUpdateServiceView.Presenter
    {
        get { return presenter; }
    }

    public void HideUpdateService()
    {
        Hide();
    }

    public void ShowUpdateService()
    {
        Show();
    }

    public void DisplayPrivacyPolicy()
    {
        IUrlLauncher urlLauncher = ObjectFactory.GetInstance<IUrlLauncher>();
        urlLauncher.LaunchUrl(Resources.PrivacyPolicyUrl);
    }

    /// <summary>
    /// With a window handle, BeginInvoke queues the swap onto the UI thread and returns at once, so
    /// callers on other threads are allowed; before the handle exists BeginInvoke would throw, so
    /// the swap runs directly.
    /// </summary>
    public void DisplayPage(IPageView pageView)
    {
        if (IsHandleCreated)
            BeginInvoke(new PageDisplayDelegate(ChangePageView), new object[] { pageView });
        else
            ChangePageView(pageView);
    }

    private void ChangePageView(IPageView pageView)
    {
        // The old page is only detached, not disposed.
        Controls.Remove(currentPage);
        currentPage = (Control)pageView;
        currentPage.Location = new Point(0, updateServiceLogo.Bottom);
        // The page spans from the logo's bottom to the bottom panel's top: at design size the logo
        // ends at 27 + 57 = 84 and the panel starts at 390, giving a height of 306.
        currentPage.Size = new Size(Width - 6, bottomPanel.Top - updateServiceLogo.Bottom);
        Controls.Add(currentPage);
    }

    public void EnableUIElements(UIElements elements)
    {
        // Each control is shown only if its flag is set; for example, Install | Cancel shows those
        // two and hides the rest, while the Help button and Privacy Policy link are never touched
        // here.
        installButton.Visible            = ((elements & UIElements.Install)           != 0);
        selectedItemStatusLabel.Visible  = ((elements & UIElements.StatusLabel)       != 0);
        backButton.Visible               = ((elements & UIElements.Back)              != 0);
        finishButton.Visible             = ((elements & UIElements.Finish)            != 0);
        cancelButton.Visible             = ((elements & UIElements.Cancel)            != 0);
        updateOptionsLink.Visible        = ((elements & UIElements.UpdateOptions)     != 0);
        saveUpdateListLink.Visible       = ((elements & UIElements.ExportUpdateList)  != 0);
        checkForUpdatesButton.Visible    = ((elements & UIElements.CheckForUpdates)   != 0);
        selectAllLink.Visible            = ((elements & UIElements.SelectAll)         != 0);
        selectNoneLink.Visible           = ((elements & UIElements.SelectNone)        != 0);
    }


    public void SetStatusLabel(int selectedItemCount, ulong selectedItemSize)
    {
        UIUtils.SetShieldIcon(installButton, true);

        // When the access mode is off, Enabled keeps its previous value, which is false straight
        // after InitializeComponent.
        if (ObjectFactory.GetInstance<IUpdateServiceAccessMode>().IsEnabled())
            installButton.Enabled = (selectedItemCount > 0);


        // The message depends on whether one or several items are selected and whether the size is
        // zero; for example, 3 items of size 0 give MultipleItemsSelectedNoSizeStatus formatted
        // with 3, and a count of 0 or less always gives NoItemsSelectedStatus.
        if (selectedItemCount == 1 && selectedItemSize == 0)
            selectedItemStatusLabel.Text = Resources.SingleItemSelectedNoSizeStatus;
        else if (selectedItemCount == 1 && selectedItemSize > 0)
            selectedItemStatusLabel.Text = string.Format(Resources.SingleItemSelectedStatus, SizeFormatter.FormatBytes(selectedItemSize));
        else if (selectedItemCount > 1 && selectedItemSize == 0)
            selectedItemStatusLabel.Text = string.Format(Resources.MultipleItemsSelectedNoSizeStatus, selectedItemCount);
        else if (selectedItemCount > 1 && selectedItemSize > 0)
            selectedItemStatusLabel.Text = string.Format(Resources.MultipleItemsSelectedStatus, selectedItemCount, SizeFormatter.FormatBytes(selectedItemSize));
        else
            selectedItemStatusLabel.Text = Resources.NoItemsSelectedStatus;
    }


    public void DisplayHelp(string url)
    {
        IHelpViewer helpViewer = ObjectFactory.GetInstance<IHelpViewer>();
        // A null url opens the help contents instead of a topic.
        if (url != null)
            helpViewer.ShowHelpTopic(this, url);
        else
            helpViewer.ShowContents(this);
    }

    public void DisplayOptionsDialog()
    {
        // Any exception while resolving IUpdateOptions, building or showing the dialog is
        // swallowed and replaced by a warning box.
        try
        {
            using (var dialog = new UpdateOptionsDialog(ObjectFactory.GetInstance<IUpdateOptions>()))
                dialog.ShowDialog();
        }
        catch
        {
            MessageBox.Show(Resources.Warning_launchOptionsDialog, Resources.UpdateServiceDialogTitle, MessageBoxButtons.OK);
        }
    }

    #region Form events

    private void UpdateService_Shown(object sender, EventArgs e)
    {
        // Briefly making the window topmost raises it above other windows once; resetting TopMost
        // stops it staying on top.
        TopMost = true;
        Focus();
        BringToFront();
        TopMost = false;
    }

    private void CheckForUpdatesPressed(object sender, EventArgs e)
    {
        presenter.CheckForUpdatesPressed();
    }

    private void SelectAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        presenter.SelectAllPressed();
    }

    private void SelectNoneLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        presenter.SelectNonePressed();
    }

    private void UpdateOptionsPressed(object sender, EventArgs e)
    {
        presenter.DisplayOptionsDialog();
    }

    private void PrivacyPolicyPressed(object sender, EventArgs e)
    {
        presenter.DisplayPrivacyPolicy();
    }

    private void CancelPressed(object sender, EventArgs e)
    {
        presenter.CancelPressed();
    }

    private void InstallPressed(object sender, EventArgs e)
    {
        presenter.InstallPressed();
    }

    private void FinishPressed(object sender, EventArgs e)
    {
        presenter.FinishPressed();
    }

    private void BackPressed(object sender, EventArgs e)
    {
        presenter.BackPressed();
    }

    private void HelpPressed(object sender, EventArgs e)
    {
        presenter.HelpPressed();
    }

    private void SaveUpdatesPressed(object sender, LinkLabelLinkClickedEventArgs e)
    {
        presenter.SaveUpdatesPressed();
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// bottomFlowPanel flows right to left, so Finish, the first control added, sits rightmost, and
    /// hidden buttons leave no gap.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateServiceForm));
        this.installButton = new Button();
        this.cancelButton = new Button();
        this.bottomFlowPanel = new FlowLayoutPanel();
        this.finishButton = new Button();
        this.checkForUpdatesButton = new Button();
        this.backButton = new Button();
        this.selectedItemStatusLabel = new Label();
        this.updateOptionsLink = new LinkLabel();
        this.privacyPolicyLink = new LinkLabel();
        this.bottomPanel = new Panel();
        this.helpButton = new Button();
        this.flowLayoutPanel2 = new FlowLayoutPanel();
        this.selectAllLink = new LinkLabel();
        this.selectNoneLink = new LinkLabel();
        this.saveUpdateListLink = new LinkLabel();
        this.headerPanel = new Panel();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.updateServiceLogo = new PictureBox();
        this.saveFileDialog = new SaveFileDialog();
        this.bottomFlowPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        this.flowLayoutPanel2.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)(this.updateServiceLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // installButton
        // 
        this.installButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.installButton.AutoSize = true;
        this.installButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.installButton.Enabled = false;
        this.installButton.FlatStyle = FlatStyle.System;
        this.installButton.ImeMode = ImeMode.NoControl;
        this.installButton.Location = new Point(155, 3);
        this.installButton.Name = "installButton";
        this.installButton.Padding = new Padding(5, 0, 5, 0);
        this.installButton.Size = new Size(58, 22);
        this.installButton.TabIndex = 1;
        this.installButton.Text = "Install";
        this.installButton.UseVisualStyleBackColor = true;
        this.installButton.Visible = false;
        this.installButton.Click += new EventHandler(this.InstallPressed);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.AutoSize = true;
        this.cancelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.cancelButton.FlatStyle = FlatStyle.System;
        this.cancelButton.ImeMode = ImeMode.NoControl;
        this.cancelButton.Location = new Point(219, 3);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Padding = new Padding(5, 0, 5, 0);
        this.cancelButton.Size = new Size(64, 22);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.CancelPressed);
        // 
        // bottomFlowPanel
        // 
        this.bottomFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bottomFlowPanel.BackColor = Color.Transparent;
        this.bottomFlowPanel.Controls.Add(this.finishButton);
        this.bottomFlowPanel.Controls.Add(this.cancelButton);
        this.bottomFlowPanel.Controls.Add(this.installButton);
        this.bottomFlowPanel.Controls.Add(this.checkForUpdatesButton);
        this.bottomFlowPanel.Controls.Add(this.backButton);
        this.bottomFlowPanel.Controls.Add(this.selectedItemStatusLabel);
        this.bottomFlowPanel.FlowDirection = FlowDirection.RightToLeft;
        this.bottomFlowPanel.Location = new Point(278, 7);
        this.bottomFlowPanel.Margin = new Padding(3, 0, 4, 0);
        this.bottomFlowPanel.Name = "bottomFlowPanel";
        this.bottomFlowPanel.Size = new Size(350, 29);
        this.bottomFlowPanel.TabIndex = 4;
        this.bottomFlowPanel.WrapContents = false;
        // 
        // finishButton
        // 
        this.finishButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.finishButton.AutoSize = true;
        this.finishButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.finishButton.FlatStyle = FlatStyle.System;
        this.finishButton.ImeMode = ImeMode.NoControl;
        this.finishButton.Location = new Point(289, 3);
        this.finishButton.Name = "finishButton";
        this.finishButton.Padding = new Padding(5, 0, 5, 0);
        this.finishButton.Size = new Size(58, 22);
        this.finishButton.TabIndex = 2;
        this.finishButton.Text = "Finish";
        this.finishButton.UseVisualStyleBackColor = true;
        this.finishButton.Click += new EventHandler(this.FinishPressed);
        // 
        // checkForUpdatesButton
        // 
        this.checkForUpdatesButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.checkForUpdatesButton.AutoSize = true;
        this.checkForUpdatesButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.checkForUpdatesButton.FlatStyle = FlatStyle.System;
        this.checkForUpdatesButton.Location = new Point(29, 3);
        this.checkForUpdatesButton.Name = "checkForUpdatesButton";
        this.checkForUpdatesButton.Padding = new Padding(5, 0, 5, 0);
        this.checkForUpdatesButton.Size = new Size(120, 22);
        this.checkForUpdatesButton.TabIndex = 10;
        this.checkForUpdatesButton.Text = "Check for Updates";
        this.checkForUpdatesButton.UseVisualStyleBackColor = true;
        this.checkForUpdatesButton.Click += new EventHandler(this.CheckForUpdatesPressed);
        // 
        // backButton
        // 
        this.backButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.backButton.AutoSize = true;
        this.backButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.backButton.FlatStyle = FlatStyle.System;
        this.backButton.ImeMode = ImeMode.NoControl;
        this.backButton.Location = new Point(-33, 3);
        this.backButton.Name = "backButton";
        this.backButton.Padding = new Padding(5, 0, 5, 0);
        this.backButton.Size = new Size(56, 22);
        this.backButton.TabIndex = 2;
        this.backButton.Text = "Back";
        this.backButton.UseVisualStyleBackColor = true;
        this.backButton.Click += new EventHandler(this.BackPressed);
        // 
        // selectedItemStatusLabel
        // 
        this.selectedItemStatusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.selectedItemStatusLabel.AutoSize = true;
        this.selectedItemStatusLabel.BackColor = Color.Transparent;
        this.selectedItemStatusLabel.ForeColor = Color.White;
        this.selectedItemStatusLabel.ImeMode = ImeMode.NoControl;
        this.selectedItemStatusLabel.Location = new Point(-39, 0);
        this.selectedItemStatusLabel.Margin = new Padding(3, 0, 3, 3);
        this.selectedItemStatusLabel.Name = "selectedItemStatusLabel";
        this.selectedItemStatusLabel.Size = new Size(0, 25);
        this.selectedItemStatusLabel.TabIndex = 9;
        this.selectedItemStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // updateOptionsLink
        // 
        this.updateOptionsLink.ActiveLinkColor = Color.White;
        this.updateOptionsLink.ForeColor = Color.White;
        this.updateOptionsLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.updateOptionsLink.AutoSize = true;
        this.updateOptionsLink.BackColor = Color.Transparent;
        this.updateOptionsLink.ImeMode = ImeMode.NoControl;
        this.updateOptionsLink.LinkColor = Color.White;
        this.updateOptionsLink.Location = new Point(506, 0);
        this.updateOptionsLink.Name = "updateOptionsLink";
        this.updateOptionsLink.Size = new Size(81, 13);
        this.updateOptionsLink.TabIndex = 1;
        this.updateOptionsLink.TabStop = true;
        this.updateOptionsLink.Text = "Update Options";
        this.updateOptionsLink.Click += new EventHandler(this.UpdateOptionsPressed);
        // 
        // privacyPolicyLink
        // 
        this.privacyPolicyLink.ActiveLinkColor = Color.White;
        this.privacyPolicyLink.ForeColor = Color.White;
        this.privacyPolicyLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.privacyPolicyLink.AutoSize = true;
        this.privacyPolicyLink.BackColor = Color.Transparent;
        this.privacyPolicyLink.ImeMode = ImeMode.NoControl;
        this.privacyPolicyLink.LinkColor = Color.White;
        this.privacyPolicyLink.Location = new Point(427, 0);
        this.privacyPolicyLink.Name = "privacyPolicyLink";
        this.privacyPolicyLink.Size = new Size(73, 13);
        this.privacyPolicyLink.TabIndex = 2;
        this.privacyPolicyLink.TabStop = true;
        this.privacyPolicyLink.Text = "Privacy Policy";
        this.privacyPolicyLink.Click += new EventHandler(this.PrivacyPolicyPressed);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.bottomPanel.BackColor = Color.SlateGray;
        this.bottomPanel.BackgroundImage = Resources.GradientBottom;
        this.bottomPanel.BackgroundImageLayout = ImageLayout.Stretch;
        this.bottomPanel.Controls.Add(this.helpButton);
        this.bottomPanel.Controls.Add(this.bottomFlowPanel);
        this.bottomPanel.Controls.Add(this.flowLayoutPanel2);
        this.bottomPanel.Location = new Point(0, 390);
        this.bottomPanel.Name = "bottomPanel";
        this.bottomPanel.Size = new Size(634, 41);
        this.bottomPanel.TabIndex = 10;
        // 
        // helpButton
        // 
        this.helpButton.AutoSize = true;
        this.helpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.helpButton.FlatStyle = FlatStyle.System;
        this.helpButton.Location = new Point(12, 10);
        this.helpButton.Name = "helpButton";
        this.helpButton.Padding = new Padding(5, 0, 5, 0);
        this.helpButton.Size = new Size(53, 22);
        this.helpButton.TabIndex = 5;
        this.helpButton.Text = "Help";
        this.helpButton.UseVisualStyleBackColor = true;
        this.helpButton.Click += new EventHandler(this.HelpPressed);
        // 
        // flowLayoutPanel2
        // 
        this.flowLayoutPanel2.BackColor = Color.Transparent;
        this.flowLayoutPanel2.Controls.Add(this.selectAllLink);
        this.flowLayoutPanel2.Controls.Add(this.selectNoneLink);
        this.flowLayoutPanel2.Location = new Point(71, 13);
        this.flowLayoutPanel2.Name = "flowLayoutPanel2";
        this.flowLayoutPanel2.Size = new Size(209, 19);
        this.flowLayoutPanel2.TabIndex = 15;
        // 
        // selectAllLink
        // 
        this.selectAllLink.ActiveLinkColor = Color.White;
        this.selectAllLink.ForeColor = Color.White;
        this.selectAllLink.AutoSize = true;
        this.selectAllLink.BackColor = Color.Transparent;
        this.selectAllLink.LinkColor = Color.White;
        this.selectAllLink.Location = new Point(3, 0);
        this.selectAllLink.Name = "selectAllLink";
        this.selectAllLink.Size = new Size(51, 13);
        this.selectAllLink.TabIndex = 6;
        this.selectAllLink.TabStop = true;
        this.selectAllLink.Text = "Select All";
        this.selectAllLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SelectAllLink_LinkClicked);
        // 
        // selectNoneLink
        // 
        this.selectNoneLink.ActiveLinkColor = Color.White;
        this.selectNoneLink.ForeColor = Color.White;
        this.selectNoneLink.AutoSize = true;
        this.selectNoneLink.BackColor = Color.Transparent;
        this.selectNoneLink.LinkColor = Color.White;
        this.selectNoneLink.Location = new Point(60, 0);
        this.selectNoneLink.Name = "selectNoneLink";
        this.selectNoneLink.Size = new Size(66, 13);
        this.selectNoneLink.TabIndex = 7;
        this.selectNoneLink.TabStop = true;
        this.selectNoneLink.Text = "Select None";
        this.selectNoneLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SelectNoneLink_LinkClicked);
        // 
        // saveUpdateListLink
        // 
        this.saveUpdateListLink.ActiveLinkColor = Color.White;
        this.saveUpdateListLink.ForeColor = Color.White;
        this.saveUpdateListLink.Anchor = AnchorStyles.Left;
        this.saveUpdateListLink.AutoSize = true;
        this.saveUpdateListLink.BackColor = Color.Transparent;
        this.saveUpdateListLink.ImeMode = ImeMode.NoControl;
        this.saveUpdateListLink.LinkColor = Color.White;
        this.saveUpdateListLink.Location = new Point(327, 0);
        this.saveUpdateListLink.Name = "saveUpdateListLink";
        this.saveUpdateListLink.Size = new Size(94, 13);
        this.saveUpdateListLink.TabIndex = 16;
        this.saveUpdateListLink.TabStop = true;
        this.saveUpdateListLink.Text = "Export Update List";
        this.saveUpdateListLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SaveUpdatesPressed);
        // 
        // headerPanel
        // 
        this.headerPanel.BackColor = Color.SlateGray;
        this.headerPanel.BackgroundImage = Resources.GradientTop;
        this.headerPanel.BackgroundImageLayout = ImageLayout.Stretch;
        this.headerPanel.Controls.Add(this.flowLayoutPanel1);
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Location = new Point(0, 0);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new Size(634, 26);
        this.headerPanel.TabIndex = 13;
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.BackColor = Color.Transparent;
        this.flowLayoutPanel1.Controls.Add(this.updateOptionsLink);
        this.flowLayoutPanel1.Controls.Add(this.privacyPolicyLink);
        this.flowLayoutPanel1.Controls.Add(this.saveUpdateListLink);
        this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
        this.flowLayoutPanel1.Location = new Point(41, 7);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(590, 18);
        this.flowLayoutPanel1.TabIndex = 17;
        // 
        // updateServiceLogo
        // 
        this.updateServiceLogo.Image = Resources.UpdateServiceLogo;
        this.updateServiceLogo.ImeMode = ImeMode.NoControl;
        this.updateServiceLogo.Location = new Point(7, 27);
        this.updateServiceLogo.Name = "updateServiceLogo";
        this.updateServiceLogo.Size = new Size(615, 57);
        this.updateServiceLogo.TabIndex = 14;
        this.updateServiceLogo.TabStop = false;
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.Filter = "PDF Document|*.pdf";
        // 
        // UpdateServiceWindow
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.White;
        this.ClientSize = new Size(634, 431);
        this.Controls.Add(this.updateServiceLogo);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.headerPanel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "UpdateServiceWindow";
        this.Text = "TELRAVIK Update Service";
        this.Shown += new EventHandler(this.UpdateService_Shown);
        this.bottomFlowPanel.ResumeLayout(false);
        this.bottomFlowPanel.PerformLayout();
        this.bottomPanel.ResumeLayout(false);
        this.bottomPanel.PerformLayout();
        this.flowLayoutPanel2.ResumeLayout(false);
        this.flowLayoutPanel2.PerformLayout();
        this.headerPanel.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        ((ISupportInitialize)(this.updateServiceLogo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
