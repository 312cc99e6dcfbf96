public partial class NoUpdatesAvailablePage
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.noUpdatesLabel = new System.Windows.Forms.Label();
        this.upToDateLabel = new System.Windows.Forms.Label();
        this.listOfSupportedSoftwareLinkLabel = new System.Windows.Forms.LinkLabel();
        this.additionalProductsLinkLabel = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // noUpdatesLabel
        // 
        this.noUpdatesLabel.AutoSize = true;
        this.noUpdatesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noUpdatesLabel.ForeColor = System.Drawing.Color.Black;
        this.noUpdatesLabel.Location = new System.Drawing.Point(18, 48);
        this.noUpdatesLabel.Name = "noUpdatesLabel";
        this.noUpdatesLabel.Size = new System.Drawing.Size(232, 29);
        this.noUpdatesLabel.TabIndex = 0;
        this.noUpdatesLabel.Text = "No Updates Found";
        // 
        // upToDateLabel
        // 
        this.upToDateLabel.AutoSize = true;
        this.upToDateLabel.ForeColor = System.Drawing.Color.Black;
        this.upToDateLabel.Location = new System.Drawing.Point(22, 82);
        this.upToDateLabel.Name = "upToDateLabel";
        this.upToDateLabel.Size = new System.Drawing.Size(180, 13);
        this.upToDateLabel.TabIndex = 1;
        this.upToDateLabel.Text = "All installed TELRAVIK software is up to date.";
        // 
        // listOfSupportedSoftwareLinkLabel
        // 
        this.listOfSupportedSoftwareLinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.listOfSupportedSoftwareLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.listOfSupportedSoftwareLinkLabel.ForeColor = System.Drawing.Color.Black;
        this.listOfSupportedSoftwareLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(101, 26);
        this.listOfSupportedSoftwareLinkLabel.Location = new System.Drawing.Point(22, 161);
        this.listOfSupportedSoftwareLinkLabel.Name = "listOfSupportedSoftwareLinkLabel";
        this.listOfSupportedSoftwareLinkLabel.Size = new System.Drawing.Size(558, 43);
        this.listOfSupportedSoftwareLinkLabel.TabIndex = 3;
        this.listOfSupportedSoftwareLinkLabel.TabStop = true;
        this.listOfSupportedSoftwareLinkLabel.Text = "You can view a complete list of software and hardware supported by TELRAVIK Update Service by visiting the List of Supported Products webpage on vendor.example.";
        this.listOfSupportedSoftwareLinkLabel.UseCompatibleTextRendering = true;
        this.listOfSupportedSoftwareLinkLabel.Visible = false;
        this.listOfSupportedSoftwareLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSupportedSoftwareLinkClicked);
        // 
        // additionalProductsLinkLabel
        // 
        this.additionalProductsLinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.additionalProductsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.additionalProductsLinkLabel.ForeColor = System.Drawing.Color.Black;
        this.additionalProductsLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(78, 22);
        this.additionalProductsLinkLabel.Location = new System.Drawing.Point(22, 210);
        this.additionalProductsLinkLabel.Name = "additionalProductsLinkLabel";
        this.additionalProductsLinkLabel.Size = new System.Drawing.Size(558, 43);
        this.additionalProductsLinkLabel.TabIndex = 5;
        this.additionalProductsLinkLabel.TabStop = true;
        this.additionalProductsLinkLabel.Text = "If you have additional TELRAVIK software or hardware installed, please refer to the TELRAVIK Drivers and Updates webpage for any available updates.";
        this.additionalProductsLinkLabel.UseCompatibleTextRendering = true;
        this.additionalProductsLinkLabel.Visible = false;
        this.additionalProductsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnViewDriversAndUpdatesLinkClicked);
        // 
        // NoUpdatesAvailablePage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.listOfSupportedSoftwareLinkLabel);
        this.Controls.Add(this.additionalProductsLinkLabel);
        this.Controls.Add(this.upToDateLabel);
        this.Controls.Add(this.noUpdatesLabel);
        this.Name = "NoUpdatesAvailablePage";
        this.Size = new System.Drawing.Size(634, 333);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.Windows.Forms.Label noUpdatesLabel;
    private System.Windows.Forms.Label upToDateLabel;
    private System.Windows.Forms.LinkLabel listOfSupportedSoftwareLinkLabel;
    private System.Windows.Forms.LinkLabel additionalProductsLinkLabel;
}
