/*
 * Shows an indeterminate "working" indicator in one docked progress bar. StartProgress resets the
 * bar to 0 of 100. On Windows 2000, as reported by OSUtils, it then enables a 500 ms timer that
 * steps the bar; on other systems it switches to marquee style. StopProgress undoes whichever was
 * started, and CompleteProgress stops and fills the bar to 100.
 */
using System;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;

public class CustomProgressBar : UserControl 
{
    const int TICK_AMOUNT = 5;

    int tickValue = 0;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Timer timer;

    public CustomProgressBar()
    {
        InitializeComponent();
    }


    public void StartProgress()
    {
        SetProgress(0, 100);

        if (OSUtils.GetCurrentOS() == OSUtils.OSList.Windows_2k)
        {
            timer.Enabled = true;

            return;
        }

        if (progressBar.Style != ProgressBarStyle.Marquee)
        {
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 100;
        }


    }

    public void StopProgress()
    {
        if (OSUtils.GetCurrentOS() == OSUtils.OSList.Windows_2k)
        {
            timer.Enabled = false;

            return;
        }

        if (progressBar.Style != ProgressBarStyle.Blocks)
        {
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.MarqueeAnimationSpeed = 0;
        }


    }

    public void CompleteProgress()
    {
        StopProgress();
        SetProgress(100, 100);
    }

    /// <summary>
    /// Maximum is set before Value, so current may exceed the maximum that was in place before.
    /// </summary>
    public void SetProgress(int current, int maximum)
    {
        // ProgressBar throws ArgumentOutOfRangeException for a Value outside Minimum..Maximum, so
        // current must lie within the new maximum.
        progressBar.Maximum = maximum;
        progressBar.Value = current;
    }

    private void timer_Tick(object sender, EventArgs e)
    {
        // Cycles 0, 5, … 95 and back to 0: at 90 the next value is 95, and at 95 it wraps to 0, so
        // one sweep takes 20 ticks, about ten seconds. StartProgress does not reset tickValue, so
        // a restarted timer resumes from the last step.
        tickValue = tickValue >= 95 ? 0 : tickValue + TICK_AMOUNT;

        SetProgress(tickValue, 100);
    }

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
        this.components = new System.ComponentModel.Container();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // progressBar
        // 
        this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.progressBar.Location = new System.Drawing.Point(0, 0);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(512, 25);
        this.progressBar.TabIndex = 0;
        // 
        // timer
        // 
        this.timer.Interval = 500;
        this.timer.Tick += new System.EventHandler(this.timer_Tick);
        // 
        // CustomProgressBar
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.progressBar);
        this.Name = "CustomProgressBar";
        this.Size = new System.Drawing.Size(512, 25);
        this.ResumeLayout(false);

    }

    #endregion
}
