/*
 * DisplayMessage fills the labels, adds the buttons, places the form at the bottom right of the
 * primary screen's working area and shows it modally, so the call returns only once a button or
 * the close timer closes it. The timed overload starts the timer first and gives the second button
 * no program, so that button only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;
using StructureMap;

/// <summary>
/// Shows a notification in a small window in the corner of the screen. A button that names a
/// program starts it and closes the toast; a button without one only closes it.
/// </summary>
[Pluggable("Default")]
public class Toaster : Form, IToaster
{
    private Label titleLabel;
    private Label messageLabel;
    private FlowLayoutPanel buttonFlowPanel;
    private Timer closeTimer;
    private readonly ILaunchProcess launcher;

    public Toaster(ILaunchProcess launcher)
    {
        this.launcher = launcher;
        InitializeComponent();
        ControlHelper.SetManagedFonts(this);
        // Built after SetManagedFonts, so the bold title follows whatever font that call leaves on
        // the form.
        titleLabel.Font = new Font(Font, FontStyle.Bold);
    }

    public void DisplayMessage(string title, string message, string buttonText, string exe, string args,
        int minutesShown, string laterText)
    {
        // 2 minutes gives 120000 ms; a Windows Forms timer rejects an interval below 1, so
        // minutesShown must be positive.
        closeTimer.Interval = minutesShown * 60000;
        closeTimer.Start();
        DisplayMessage(title, message, buttonText, exe, args, laterText, null, null);
    }

    public void DisplayMessage(string title, string message, string firstButtonText, string firstExe, string firstArgs,
        string secondButtonText, string secondExe, string secondArgs)
    {
        titleLabel.Text = title;
        messageLabel.Text = message;
        // The panel flows right to left, so the second button is added first to stand on the right.
        AddButton(secondButtonText, secondExe, secondArgs);
        AddButton(firstButtonText, firstExe, firstArgs);
        Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
        // A 330 by 160 form on a 1920 by 1040 working area goes to (1580, 870); StartPosition
        // Manual makes the form keep this Location.
        Location = new Point(workingArea.Right - Width - 10, workingArea.Bottom - Height - 10);
        ShowDialog();
    }

    private void AddButton(string text, string exe, string args)
    {
        var button = new Button { Text = text, AutoSize = true, FlatStyle = FlatStyle.System };
        button.Click += delegate
        {
            if (exe != null)
                launcher.Launch(exe, args, false, false);
            Close();
        };
        buttonFlowPanel.Controls.Add(button);
    }

    private void closeTimer_Tick(object sender, EventArgs e)
    {
        // Closing the modal form ends ShowDialog in DisplayMessage.
        Close();
    }

    private void InitializeComponent()
    {
        this.titleLabel = new System.Windows.Forms.Label();
        this.messageLabel = new System.Windows.Forms.Label();
        this.buttonFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.closeTimer = new System.Windows.Forms.Timer();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.ForeColor = System.Drawing.Color.Black;
        this.titleLabel.Location = new System.Drawing.Point(12, 9);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(296, 18);
        this.titleLabel.TabIndex = 0;
        // 
        // messageLabel
        // 
        this.messageLabel.ForeColor = System.Drawing.Color.Black;
        this.messageLabel.Location = new System.Drawing.Point(12, 30);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(296, 56);
        this.messageLabel.TabIndex = 1;
        // 
        // buttonFlowPanel
        // 
        this.buttonFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.buttonFlowPanel.Location = new System.Drawing.Point(12, 90);
        this.buttonFlowPanel.Name = "buttonFlowPanel";
        this.buttonFlowPanel.Size = new System.Drawing.Size(296, 32);
        this.buttonFlowPanel.TabIndex = 2;
        // 
        // closeTimer
        // 
        this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
        // 
        // Toaster
        // 
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(320, 130);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.buttonFlowPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "Toaster";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "TELRAVIK Update Service";
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
