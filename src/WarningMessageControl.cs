/*
 * Shows one warning as an icon, its text and an optional more-info link; the URL launcher is
 * resolved only when the link is clicked.
 */
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

/// <summary>
/// One warning of an update: the warning icon, its text and a link to more information.
/// </summary>
public class WarningMessageControl : UserControl
{
    private FlowLayoutPanel warningFlowPanel;
    private PictureBox warningPicture;
    private Label warningTextLabel;
    private LinkLabel moreInfoLink;
    private readonly WarningMessage warning;

    public WarningMessageControl(WarningMessage warning)
    {
        InitializeComponent();
        this.warning = warning;
        warningTextLabel.Text = warning.Text;
        // A warning without a more-info URL has no link.
        moreInfoLink.Text = warning.MoreInfoText;
        moreInfoLink.Visible = !string.IsNullOrEmpty(warning.MoreInfoUrl);
    }

    private void MoreInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        IUrlLauncher urlLauncher = ObjectFactory.GetInstance<IUrlLauncher>();
        urlLauncher.LaunchUrl(warning.MoreInfoUrl);
    }

    /// <summary>
    /// The text label's flow break puts the link on its own line, and its 25-pixel left margin (3 +
    /// 16 + 3 of the icon, plus the text's own 3) lines it up under the text.
    /// </summary>
    private void InitializeComponent()
    {
        this.warningFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.warningPicture = new System.Windows.Forms.PictureBox();
        this.warningTextLabel = new System.Windows.Forms.Label();
        this.moreInfoLink = new System.Windows.Forms.LinkLabel();
        this.warningFlowPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.warningPicture)).BeginInit();
        this.SuspendLayout();
        // 
        // warningFlowPanel
        // 
        this.warningFlowPanel.AutoSize = true;
        this.warningFlowPanel.Controls.Add(this.warningPicture);
        this.warningFlowPanel.Controls.Add(this.warningTextLabel);
        this.warningFlowPanel.Controls.Add(this.moreInfoLink);
        this.warningFlowPanel.Location = new System.Drawing.Point(0, 0);
        this.warningFlowPanel.MaximumSize = new System.Drawing.Size(560, 0);
        this.warningFlowPanel.Name = "warningFlowPanel";
        this.warningFlowPanel.SetFlowBreak(this.warningTextLabel, true);
        this.warningFlowPanel.Size = new System.Drawing.Size(560, 22);
        this.warningFlowPanel.TabIndex = 0;
        // 
        // warningPicture
        // 
        this.warningPicture.Image = TELRAVIK.UpdateWizard.UpdateView.Properties.Resources.WarningIcon;
        this.warningPicture.Location = new System.Drawing.Point(3, 3);
        this.warningPicture.Name = "warningPicture";
        this.warningPicture.Size = new System.Drawing.Size(16, 16);
        this.warningPicture.TabIndex = 0;
        this.warningPicture.TabStop = false;
        // 
        // warningTextLabel
        // 
        this.warningTextLabel.AutoSize = true;
        this.warningTextLabel.ForeColor = System.Drawing.Color.DarkRed;
        this.warningTextLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
        this.warningTextLabel.MaximumSize = new System.Drawing.Size(520, 0);
        this.warningTextLabel.Name = "warningTextLabel";
        this.warningTextLabel.TabIndex = 1;
        // 
        // moreInfoLink
        // 
        this.moreInfoLink.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.moreInfoLink.AutoSize = true;
        this.moreInfoLink.LinkColor = System.Drawing.Color.Black;
        this.moreInfoLink.Margin = new System.Windows.Forms.Padding(25, 2, 3, 0);
        this.moreInfoLink.Name = "moreInfoLink";
        this.moreInfoLink.TabIndex = 2;
        this.moreInfoLink.TabStop = true;
        this.moreInfoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MoreInfoLinkClicked);
        // 
        // WarningMessageControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.warningFlowPanel);
        this.Name = "WarningMessageControl";
        this.warningFlowPanel.ResumeLayout(false);
        this.warningFlowPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.warningPicture)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
