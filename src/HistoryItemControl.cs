/*
 * Renders one history row: a 16x16 status icon followed by the title, laid out in a flow panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.UpdateView.Properties;

public class HistoryItemControl : UserControl
{
    private IContainer components;
    private FlowLayoutPanel titleFlowPanel;
    private PictureBox statusPicture;
    private Label titleLabel;

    public HistoryItemControl(string title, bool itemSuccess)
    {
        InitializeComponent();

        this.titleLabel.Text = title;

        // The designer preloads the green check, so only failures replace the image.
        if (!itemSuccess)
        {
            this.statusPicture.Image = Resources.RedX;
        }

        // Runs last so every child created by InitializeComponent gets the regular font.
        ControlHelper.SetRegularFontRecursive(this);
    }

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
        this.titleFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.titleLabel = new System.Windows.Forms.Label();
        this.statusPicture = new System.Windows.Forms.PictureBox();
        this.titleFlowPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
        this.SuspendLayout();
        // 
        // titleFlowPanel
        //
        this.titleFlowPanel.Controls.Add(this.statusPicture);
        this.titleFlowPanel.Controls.Add(this.titleLabel);
        this.titleFlowPanel.Location = new System.Drawing.Point(10, 0);
        this.titleFlowPanel.Name = "titleFlowPanel";
        this.titleFlowPanel.Size = new System.Drawing.Size(559, 19);
        this.titleFlowPanel.TabIndex = 7;
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.ForeColor = System.Drawing.Color.Black;
        this.titleLabel.Location = new System.Drawing.Point(22, 3);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(0, 13);
        this.titleLabel.TabIndex = 9;
        // 
        // statusPicture
        // 
        this.statusPicture.Image = global::TELRAVIK.UpdateWizard.UpdateView.Properties.Resources.GreenCheck;
        this.statusPicture.Location = new System.Drawing.Point(0, 0);
        this.statusPicture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
        this.statusPicture.Name = "statusPicture";
        this.statusPicture.Size = new System.Drawing.Size(16, 16);
        this.statusPicture.TabIndex = 8;
        this.statusPicture.TabStop = false;
        // 
        // HistoryItemControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.titleFlowPanel);
        this.Name = "HistoryItemControl";
        this.Size = new System.Drawing.Size(572, 22);
        this.titleFlowPanel.ResumeLayout(false);
        this.titleFlowPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
        this.ResumeLayout(false);
    }
}
