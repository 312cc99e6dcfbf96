using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class DownloadingPage
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private CustomProgressBar currentProgress;
    private CustomProgressBar totalProgress;
    private Label downloadingLabel;
    private Label overallLabel;
    private TableLayoutPanel tableLayoutPanel1;
    private Label currentLabel;

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        this.currentProgress = new CustomProgressBar();
        this.totalProgress = new CustomProgressBar();
        this.downloadingLabel = new Label();
        this.overallLabel = new Label();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.currentLabel = new Label();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();

        // currentProgress
        this.currentProgress.Location = new Point(83, 155);
        this.currentProgress.MinimumSize = new Size(368, 22);
        this.currentProgress.Name = "currentProgress";
        this.currentProgress.Size = new Size(459, 22);
        this.currentProgress.TabIndex = 2;

        // totalProgress
        this.totalProgress.Location = new Point(83, 69);
        this.totalProgress.MinimumSize = new Size(368, 22);
        this.totalProgress.Name = "totalProgress";
        this.totalProgress.Size = new Size(459, 22);
        this.totalProgress.TabIndex = 2;

        // downloadingLabel
        this.downloadingLabel.AutoSize = true;
        this.downloadingLabel.ForeColor = Color.Black;
        this.downloadingLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.downloadingLabel.Location = new Point(83, 42);
        this.downloadingLabel.Name = "downloadingLabel";
        this.downloadingLabel.Size = new Size(200, 20);
        this.downloadingLabel.TabIndex = 3;
        this.downloadingLabel.Text = "Downloading Updates...";

        // overallLabel
        this.overallLabel.AutoSize = true;
        this.overallLabel.ForeColor = Color.Black;
        this.overallLabel.Dock = DockStyle.Left;
        this.overallLabel.Location = new Point(83, 94);
        this.overallLabel.Name = "overallLabel";
        this.overallLabel.Size = new Size(0, 24);
        this.overallLabel.TabIndex = 4;

        // tableLayoutPanel1
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 465F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.totalProgress, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.downloadingLabel, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.overallLabel, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.currentLabel, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.currentProgress, 1, 6);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 8;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
        this.tableLayoutPanel1.Size = new Size(625, 279);
        this.tableLayoutPanel1.TabIndex = 5;

        // currentLabel
        this.currentLabel.AutoSize = true;
        this.currentLabel.ForeColor = Color.Black;
        this.currentLabel.Dock = DockStyle.Left;
        this.currentLabel.Location = new Point(83, 128);
        this.currentLabel.Name = "currentLabel";
        this.currentLabel.Size = new Size(0, 24);
        this.currentLabel.TabIndex = 6;
        this.currentLabel.TextAlign = ContentAlignment.BottomLeft;

        // DownloadingPage
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "DownloadingPage";
        this.Size = new Size(625, 279);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
