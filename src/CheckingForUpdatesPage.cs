/*
 * Shows a bold label over a progress bar that starts running once the page is built. The presenter
 * comes from the container and gets the page as its view before any control exists.
 */
using TELRAVIK.UpdateWizard.UpdatePresentation;
using StructureMap;

/// <summary>
/// The page shown while the presenter checks for updates: a label and a running progress bar.
/// </summary>
[Pluggable("Default")]
public class CheckingForUpdatesPage : UpdateServicePageControl, ICheckingForUpdatesPageView
{
    private System.Windows.Forms.Label checkingLabel;
    private CustomProgressBar checkingProgress;
    private readonly ICheckingForUpdatesPagePresenter presenter;

    public CheckingForUpdatesPage()
    {
        presenter = ObjectFactory.GetInstance<ICheckingForUpdatesPagePresenter>();
        presenter.View = this;

        InitializeComponent();
        ControlHelper.ApplyLocalizedText(this);
        checkingProgress.StartProgress();
    }

    public override UpdateServicePagePresenterBase GetPresenter()
    {
        // The resolved presenter must also derive from this base class, or the cast throws.
        return (UpdateServicePagePresenterBase)presenter;
    }

    private void InitializeComponent()
    {
        this.checkingLabel = new System.Windows.Forms.Label();
        this.checkingProgress = new CustomProgressBar();
        this.SuspendLayout();
        // 
        // checkingLabel
        // 
        this.checkingLabel.AutoSize = true;
        this.checkingLabel.ForeColor = System.Drawing.Color.Black;
        this.checkingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.checkingLabel.Location = new System.Drawing.Point(57, 100);
        this.checkingLabel.Name = "checkingLabel";
        this.checkingLabel.TabIndex = 0;
        this.checkingLabel.Text = "Checking for updates...";
        // 
        // checkingProgress
        // 
        this.checkingProgress.Location = new System.Drawing.Point(60, 130);
        this.checkingProgress.Name = "checkingProgress";
        this.checkingProgress.Size = new System.Drawing.Size(512, 25);
        this.checkingProgress.TabIndex = 1;
        // 
        // CheckingForUpdatesPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.checkingLabel);
        this.Controls.Add(this.checkingProgress);
        this.Name = "CheckingForUpdatesPage";
        this.Size = new System.Drawing.Size(634, 301);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
