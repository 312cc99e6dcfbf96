public partial class RemovingCacheDialog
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
        this.removingCachedFilesLabel = new System.Windows.Forms.Label();
        this.checkingProgress = new System.Windows.Forms.ProgressBar();
        this.SuspendLayout();
        // 
        // removingCachedFilesLabel
        // 
        this.removingCachedFilesLabel.AutoSize = true;
        this.removingCachedFilesLabel.ForeColor = System.Drawing.Color.Black;
        this.removingCachedFilesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.removingCachedFilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.removingCachedFilesLabel.Location = new System.Drawing.Point(12, 9);
        this.removingCachedFilesLabel.Name = "removingCachedFilesLabel";
        this.removingCachedFilesLabel.Size = new System.Drawing.Size(204, 23);
        this.removingCachedFilesLabel.TabIndex = 1;
        this.removingCachedFilesLabel.Text = "Removing cached files...";
        this.removingCachedFilesLabel.UseCompatibleTextRendering = true;
        // 
        // checkingProgress
        // 
        this.checkingProgress.Location = new System.Drawing.Point(12, 43);
        this.checkingProgress.Name = "checkingProgress";
        this.checkingProgress.Size = new System.Drawing.Size(336, 24);
        this.checkingProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.checkingProgress.TabIndex = 2;
        // 
        // RemovingCacheDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(360, 79);
        this.Controls.Add(this.checkingProgress);
        this.Controls.Add(this.removingCachedFilesLabel);
        this.Name = "RemovingEntireCacheDialog";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.Windows.Forms.Label removingCachedFilesLabel;
    private System.Windows.Forms.ProgressBar checkingProgress;
}
