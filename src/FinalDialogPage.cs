/*
 * Final wizard page that lists each update's outcome. The constructor fetches the presenter from
 * the StructureMap ObjectFactory and registers itself as the presenter's view. The presenter then
 * fills the list through Clear and AddHistoryEntry and can swap in failure text.
 */
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

[Pluggable("Default")]
public class FinalDialogPage : UpdateServicePageControl, IFinalDialogPageView
{
    private System.ComponentModel.IContainer components;
    private ListSectionControl updateHistoryListControl;
    private System.Windows.Forms.Label successHeaderLabel;
    private System.Windows.Forms.Label successBodyLabel;

    IFinalDialogPagePresenter presenter;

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
        this.successHeaderLabel = new System.Windows.Forms.Label();
        this.successBodyLabel = new System.Windows.Forms.Label();
        this.updateHistoryListControl = new ListSectionControl();
        this.SuspendLayout();
        // 
        // successHeaderLabel
        // 
        this.successHeaderLabel.AutoSize = true;
        this.successHeaderLabel.ForeColor = System.Drawing.Color.Black;
        this.successHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.successHeaderLabel.Location = new System.Drawing.Point(12, 4);
        this.successHeaderLabel.Name = "successHeaderLabel";
        this.successHeaderLabel.Size = new System.Drawing.Size(71, 16);
        this.successHeaderLabel.TabIndex = 2;
        this.successHeaderLabel.Text = "Success!";
        // 
        // successBodyLabel
        // 
        this.successBodyLabel.Location = new System.Drawing.Point(12, 22);
        this.successBodyLabel.ForeColor = System.Drawing.Color.Black;
        this.successBodyLabel.Name = "successBodyLabel";
        this.successBodyLabel.Size = new System.Drawing.Size(382, 32);
        this.successBodyLabel.TabIndex = 4;
        this.successBodyLabel.Text = "You have successfully updated your National Instruments products. The status of your updates is listed below.";
        // 
        // updateHistoryListControl
        // 
        this.updateHistoryListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.updateHistoryListControl.AutoScroll = true;
        this.updateHistoryListControl.AutoSize = true;
        this.updateHistoryListControl.SetLinkVisible(false);
        this.updateHistoryListControl.Location = new System.Drawing.Point(1, 57);
        this.updateHistoryListControl.SetCollapsed(false);
        this.updateHistoryListControl.Name = "updateHistoryListControl";
        this.updateHistoryListControl.Size = new System.Drawing.Size(620, 230);
        this.updateHistoryListControl.TabIndex = 1;
        // 
        // FinalDialogPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.successBodyLabel);
        this.Controls.Add(this.successHeaderLabel);
        this.Controls.Add(this.updateHistoryListControl);
        this.Name = "FinalDialogPage";
        this.Size = new System.Drawing.Size(625, 277);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public FinalDialogPage()
    {
        presenter = ObjectFactory.GetInstance<IFinalDialogPagePresenter>();
        // View is assigned before InitializeComponent, so the presenter must not call view methods
        // while View is being set, since the labels and list do not exist yet.
        presenter.View = this;

        InitializeComponent();
    }

    public override UpdateServicePagePresenterBase GetPresenter()
    {
        // Throws InvalidCastException if the resolved presenter does not derive from
        // UpdateServicePagePresenterBase.
        return (UpdateServicePagePresenterBase)presenter;
    }

    public void AddHistoryEntry(string name, bool itemSuccess)
    {
        HistoryItemControl item = new HistoryItemControl(name, itemSuccess);
        updateHistoryListControl.AddControl(item);

    }

    public void Clear()
    {
        this.updateHistoryListControl.ClearContent();
    }


    public void DisplayItemFailedMessage()
    {
        successHeaderLabel.Text = Resources.UpdateStatus;
        successBodyLabel.Text = Resources.UpdateFailedBody;
    }
}
