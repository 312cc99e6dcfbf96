public partial class ListOfUpdatesPage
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
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.updateListPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.SuspendLayout();
        // 
        // saveFileDialog
        // 
        this.saveFileDialog.DefaultExt = "txt";
        this.saveFileDialog.Filter = "Text files (*.txt)|*.txt|PDF files (*.pdf)|*.pdf|All files (*.*)|*.*";
        // 
        // updateListPanel
        // 
        this.updateListPanel.AutoScroll = true;
        this.updateListPanel.BackColor = System.Drawing.Color.White;
        this.updateListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.updateListPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.updateListPanel.Location = new System.Drawing.Point(0, 0);
        this.updateListPanel.Name = "updateListPanel";
        this.updateListPanel.Size = new System.Drawing.Size(634, 333);
        this.updateListPanel.TabIndex = 0;
        this.updateListPanel.WrapContents = false;
        // 
        // ListOfUpdatesPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.updateListPanel);
        this.Name = "ListOfUpdatesPage";
        this.Size = new System.Drawing.Size(634, 333);
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.FlowLayoutPanel updateListPanel;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
}
