using TELRAVIK.UpdateWizard.UpdateView.Properties;

partial class UpdateControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.updateTitleCheckbox = new System.Windows.Forms.CheckBox();
        this.extendedInfoPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.warningFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.moreInfoLink = new System.Windows.Forms.LinkLabel();
        this.updateHeaderTable = new System.Windows.Forms.TableLayoutPanel();
        this.plusMinusTwisty = new System.Windows.Forms.PictureBox();
        this.updateSizeFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.updateSizeLabel = new System.Windows.Forms.Label();
        this.downloadedIcon = new System.Windows.Forms.PictureBox();
        this.updateTitleCheckboxFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.headerWarningImage = new System.Windows.Forms.PictureBox();
        this.extendedInfoPanel.SuspendLayout();
        this.updateHeaderTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.plusMinusTwisty)).BeginInit();
        this.updateSizeFlowPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.downloadedIcon)).BeginInit();
        this.updateTitleCheckboxFlowPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerWarningImage)).BeginInit();
        this.SuspendLayout();
        // 
        // updateTitleCheckbox
        // 
        this.updateTitleCheckbox.AutoSize = true;
        this.updateTitleCheckbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this.updateTitleCheckbox.ForeColor = System.Drawing.Color.Black;
        this.updateTitleCheckbox.Location = new System.Drawing.Point(3, 3);
        this.updateTitleCheckbox.Name = "updateTitleCheckbox";
        this.updateTitleCheckbox.Size = new System.Drawing.Size(15, 14);
        this.updateTitleCheckbox.TabIndex = 3;
        this.updateTitleCheckbox.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        this.updateTitleCheckbox.CheckedChanged += new System.EventHandler(this.OnCheckCheckedChanged);
        // 
        // extendedInfoPanel
        // 
        this.extendedInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.extendedInfoPanel.AutoSize = true;
        this.extendedInfoPanel.Controls.Add(this.descriptionLabel);
        this.extendedInfoPanel.Controls.Add(this.warningFlowPanel);
        this.extendedInfoPanel.Controls.Add(this.moreInfoLink);
        this.extendedInfoPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.extendedInfoPanel.Location = new System.Drawing.Point(26, 21);
        this.extendedInfoPanel.Margin = new System.Windows.Forms.Padding(0);
        this.extendedInfoPanel.Name = "extendedInfoPanel";
        this.extendedInfoPanel.Padding = new System.Windows.Forms.Padding(5);
        this.extendedInfoPanel.Size = new System.Drawing.Size(573, 52);
        this.extendedInfoPanel.TabIndex = 4;
        this.extendedInfoPanel.WrapContents = false;
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.ForeColor = System.Drawing.Color.Black;
        this.descriptionLabel.Location = new System.Drawing.Point(8, 5);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Size = new System.Drawing.Size(0, 13);
        this.descriptionLabel.TabIndex = 2;
        // 
        // warningFlowPanel
        // 
        this.warningFlowPanel.AutoSize = true;
        this.warningFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.warningFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.warningFlowPanel.Location = new System.Drawing.Point(8, 21);
        this.warningFlowPanel.Name = "warningFlowPanel";
        this.warningFlowPanel.Size = new System.Drawing.Size(0, 0);
        this.warningFlowPanel.TabIndex = 3;
        // 
        // moreInfoLink
        // 
        this.moreInfoLink.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.moreInfoLink.ForeColor = System.Drawing.Color.Black;

        this.moreInfoLink.AutoSize = true;
        this.moreInfoLink.LinkColor = System.Drawing.Color.Black;
        this.moreInfoLink.Location = new System.Drawing.Point(8, 24);
        this.moreInfoLink.Name = "moreInfoLink";
        this.moreInfoLink.Size = new System.Drawing.Size(179, 13);
        this.moreInfoLink.TabIndex = 1;
        this.moreInfoLink.TabStop = true;
        this.moreInfoLink.Text = "More information about this update...";
        this.moreInfoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MoreInfoLinkLinkClicked);
        // 
        // updateHeaderTable
        // 
        this.updateHeaderTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.updateHeaderTable.BackColor = System.Drawing.Color.Transparent;
        this.updateHeaderTable.ColumnCount = 3;
        this.updateHeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.updateHeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.updateHeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.updateHeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.updateHeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.updateHeaderTable.Controls.Add(this.plusMinusTwisty, 0, 0);
        this.updateHeaderTable.Controls.Add(this.updateSizeFlowPanel, 2, 0);
        this.updateHeaderTable.Controls.Add(this.updateTitleCheckboxFlowPanel, 1, 0);
        this.updateHeaderTable.Location = new System.Drawing.Point(0, 0);
        this.updateHeaderTable.Margin = new System.Windows.Forms.Padding(0);
        this.updateHeaderTable.Name = "updateHeaderTable";
        this.updateHeaderTable.RowCount = 1;
        this.updateHeaderTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        this.updateHeaderTable.Size = new System.Drawing.Size(599, 19);
        this.updateHeaderTable.TabIndex = 5;
        // 
        // plusMinusTwisty
        // 
        this.plusMinusTwisty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.plusMinusTwisty.Location = new System.Drawing.Point(3, 6);
        this.plusMinusTwisty.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
        this.plusMinusTwisty.Name = "plusMinusTwisty";
        this.plusMinusTwisty.Size = new System.Drawing.Size(10, 12);
        this.plusMinusTwisty.TabIndex = 7;
        this.plusMinusTwisty.TabStop = false;
        this.plusMinusTwisty.Click += new System.EventHandler(this.PlusMinusTwistyClick);
        // 
        // updateSizeFlowPanel
        // 
        this.updateSizeFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.updateSizeFlowPanel.AutoSize = true;
        this.updateSizeFlowPanel.Controls.Add(this.updateSizeLabel);
        this.updateSizeFlowPanel.Controls.Add(this.downloadedIcon);
        this.updateSizeFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.updateSizeFlowPanel.Location = new System.Drawing.Point(572, 3);
        this.updateSizeFlowPanel.Name = "updateSizeFlowPanel";
        this.updateSizeFlowPanel.Size = new System.Drawing.Size(24, 16);
        this.updateSizeFlowPanel.TabIndex = 5;
        // 
        // updateSizeLabel
        // 
        this.updateSizeLabel.AutoSize = true;
        this.updateSizeLabel.ForeColor = System.Drawing.Color.Black;
        this.updateSizeLabel.Location = new System.Drawing.Point(21, 0);
        this.updateSizeLabel.Name = "updateSizeLabel";
        this.updateSizeLabel.Size = new System.Drawing.Size(0, 13);
        this.updateSizeLabel.TabIndex = 0;
        // 
        // downloadedIcon
        // 
        this.downloadedIcon.Image = Resources.GreenCheck;
        this.downloadedIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.downloadedIcon.Location = new System.Drawing.Point(1, 0);
        this.downloadedIcon.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this.downloadedIcon.Name = "downloadedIcon";
        this.downloadedIcon.Size = new System.Drawing.Size(16, 16);
        this.downloadedIcon.TabIndex = 4;
        this.downloadedIcon.TabStop = false;
        this.downloadedIcon.Visible = false;
        // 
        // updateTitleCheckboxFlowPanel
        // 
        this.updateTitleCheckboxFlowPanel.Controls.Add(this.updateTitleCheckbox);
        this.updateTitleCheckboxFlowPanel.Controls.Add(this.headerWarningImage);
        this.updateTitleCheckboxFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.updateTitleCheckboxFlowPanel.Location = new System.Drawing.Point(16, 0);
        this.updateTitleCheckboxFlowPanel.Margin = new System.Windows.Forms.Padding(0);
        this.updateTitleCheckboxFlowPanel.Name = "updateTitleCheckboxFlowPanel";
        this.updateTitleCheckboxFlowPanel.Size = new System.Drawing.Size(553, 26);
        this.updateTitleCheckboxFlowPanel.TabIndex = 8;
        // 
        // headerWarningImage
        // 
        this.headerWarningImage.Image = Resources.WarningIcon;
        this.headerWarningImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.headerWarningImage.Location = new System.Drawing.Point(22, 3);
        this.headerWarningImage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
        this.headerWarningImage.Name = "headerWarningImage";
        this.headerWarningImage.Size = new System.Drawing.Size(16, 16);
        this.headerWarningImage.TabIndex = 4;
        this.headerWarningImage.TabStop = false;
        this.headerWarningImage.Click += new System.EventHandler(this.PlusMinusTwistyClick);
        // 
        // UpdateControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.updateHeaderTable);
        this.Controls.Add(this.extendedInfoPanel);
        this.DoubleBuffered = true;
        this.ForeColor = System.Drawing.Color.Black;
        this.Margin = new System.Windows.Forms.Padding(0);
        this.MinimumSize = new System.Drawing.Size(600, 0);
        this.Name = "UpdateControl";
        this.Size = new System.Drawing.Size(600, 80);
        this.extendedInfoPanel.ResumeLayout(false);
        this.extendedInfoPanel.PerformLayout();
        this.updateHeaderTable.ResumeLayout(false);
        this.updateHeaderTable.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.plusMinusTwisty)).EndInit();
        this.updateSizeFlowPanel.ResumeLayout(false);
        this.updateSizeFlowPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.downloadedIcon)).EndInit();
        this.updateTitleCheckboxFlowPanel.ResumeLayout(false);
        this.updateTitleCheckboxFlowPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerWarningImage)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.CheckBox updateTitleCheckbox;
    private System.Windows.Forms.FlowLayoutPanel extendedInfoPanel;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.LinkLabel moreInfoLink;
    private System.Windows.Forms.TableLayoutPanel updateHeaderTable;
    private System.Windows.Forms.PictureBox plusMinusTwisty;
    private System.Windows.Forms.FlowLayoutPanel updateSizeFlowPanel;
    private System.Windows.Forms.Label updateSizeLabel;
    private System.Windows.Forms.PictureBox downloadedIcon;
    private System.Windows.Forms.FlowLayoutPanel updateTitleCheckboxFlowPanel;
    private System.Windows.Forms.PictureBox headerWarningImage;
    private System.Windows.Forms.FlowLayoutPanel warningFlowPanel;
}
