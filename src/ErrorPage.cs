/*
 * Shows a wizard error page with a bold title, a description, a warning icon and a link to a
 * drivers-and-updates web page. If the description has a {0} placeholder, that spot becomes a
 * clickable support link. The constructor gets its presenter from the StructureMap container and
 * registers itself as that presenter's view before building its controls. SetError fills in the
 * text for a given error type. The link handlers fetch a URL launcher or help viewer from the
 * container each time a link is clicked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using Properties = TELRAVIK.UpdateWizard.UpdateView.Properties;


[StructureMap.Pluggable("Default")]
public class ErrorPage : UpdateServicePageControl, IErrorPageView
{
    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label errorTitleLabel;
    private System.Windows.Forms.PictureBox warningPictureBox;
    private System.Windows.Forms.LinkLabel visitDriversAndUpdatesLinkLabel;
    private System.Windows.Forms.LinkLabel errorDescriptionLinkLabel;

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

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.errorTitleLabel = new System.Windows.Forms.Label();
        this.warningPictureBox = new System.Windows.Forms.PictureBox();
        this.visitDriversAndUpdatesLinkLabel = new System.Windows.Forms.LinkLabel();
        this.errorDescriptionLinkLabel = new System.Windows.Forms.LinkLabel();
        ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // errorTitleLabel
        // 
        this.errorTitleLabel.AutoSize = true;
        this.errorTitleLabel.ForeColor = System.Drawing.Color.Black;
        this.errorTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.errorTitleLabel.Location = new System.Drawing.Point(54, 23);
        this.errorTitleLabel.Name = "errorTitleLabel";
        this.errorTitleLabel.Size = new System.Drawing.Size(0, 13);
        this.errorTitleLabel.TabIndex = 0;
        // 
        // warningPictureBox
        // 
        this.warningPictureBox.Image = TELRAVIK.UpdateWizard.UpdateView.Properties.Resources.Warning;
        this.warningPictureBox.Location = new System.Drawing.Point(16, 13);
        this.warningPictureBox.Name = "warningPictureBox";
        this.warningPictureBox.Size = new System.Drawing.Size(32, 32);
        this.warningPictureBox.TabIndex = 3;
        this.warningPictureBox.TabStop = false;
        // 
        // visitDriversAndUpdatesLinkLabel
        // 
        this.visitDriversAndUpdatesLinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.visitDriversAndUpdatesLinkLabel.ForeColor = System.Drawing.Color.Black;
        this.visitDriversAndUpdatesLinkLabel.Location = new System.Drawing.Point(13, 157);
        this.visitDriversAndUpdatesLinkLabel.Name = "visitDriversAndUpdatesLinkLabel";
        this.visitDriversAndUpdatesLinkLabel.Size = new System.Drawing.Size(509, 60);
        this.visitDriversAndUpdatesLinkLabel.TabIndex = 2;
        this.visitDriversAndUpdatesLinkLabel.TabStop = true;
        this.visitDriversAndUpdatesLinkLabel.Text = "visitDriversAndUpdatesLinkLabel text";
        this.visitDriversAndUpdatesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.visitDriversAndUpdatesLinkLabel_LinkClicked);
        // 
        // errorDescriptionLinkLabel
        // 
        this.errorDescriptionLinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.errorDescriptionLinkLabel.ForeColor = System.Drawing.Color.Black;
        this.errorDescriptionLinkLabel.Location = new System.Drawing.Point(13, 57);
        this.errorDescriptionLinkLabel.Name = "errorDescriptionLinkLabel";
        this.errorDescriptionLinkLabel.Size = new System.Drawing.Size(464, 87);
        this.errorDescriptionLinkLabel.TabIndex = 1;
        this.errorDescriptionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.errorDescriptionLinkLabel_LinkClicked);
        // 
        // ErrorPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.errorDescriptionLinkLabel);
        this.Controls.Add(this.visitDriversAndUpdatesLinkLabel);
        this.Controls.Add(this.warningPictureBox);
        this.Controls.Add(this.errorTitleLabel);
        this.Name = "ErrorPage";
        this.Size = new System.Drawing.Size(634, 301);
        ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private IErrorPagePresenter presenter;

    #region constructors
    /// <summary>
    /// SetError looks resources up by keys it builds at run time, which the typed
    /// Properties.Resources accessors cannot do; GetString returns null when no resource has the
    /// key.
    /// </summary>
    static System.Resources.ResourceManager Strings = new System.Resources.ResourceManager("TELRAVIK.UpdateWizard.UpdateView.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
    public ErrorPage()
    {
        presenter = StructureMap.ObjectFactory.GetInstance<IErrorPagePresenter>();
        presenter.View = this;

        // do this before initializing the page
        InitializeComponent();
        // Runs after InitializeComponent so that every child control it localizes already exists.
        ControlHelper.ApplyLocalizedText(this);

        Bitmap bm = Resources.Warning;
        // Uses the colour of the pixel at (1,1) as the background and makes every pixel of that
        // colour transparent, then replaces the image the designer assigned.
        bm.MakeTransparent(bm.GetPixel(1, 1));
        warningPictureBox.Image = bm;
    }
    #endregion

    public void SetError(ErrorType errorType)
    {
        // Keys are built from the enum value's name, so an ErrorType member named Foo reads
        // Error_Foo_Title and Error_Foo_Description.
        String title = Strings.GetString("Error_" + errorType + "_Title");
        String description = Strings.GetString("Error_" + errorType + "_Description");
        // If either string is missing, both are replaced, so a title and a description from
        // different error types are never mixed.
        if (title == null || description == null)
        {
            title = Properties.Resources.Error_Unknown_Title;
            description = Properties.Resources.Error_Unknown_Description;
        }
        errorTitleLabel.Text = title;

        if (description.Contains("{0}"))
        {
            // The link starts where {0} sits and spans the link text's length; e.g. "Call {0}
            // today" with link text "support" gives LinkArea(5, 7), which covers "support" in the
            // formatted "Call support today".
            errorDescriptionLinkLabel.LinkArea = new LinkArea(description.IndexOf("{0}"), Properties.Resources.ErrorContactSupportLinkText.Length);
            errorDescriptionLinkLabel.Text = String.Format(description, Properties.Resources.ErrorContactSupportLinkText);
        }
        else
        {
            // An empty LinkArea shows the label as plain text, so no link is left over from an
            // earlier call.
            errorDescriptionLinkLabel.LinkArea = new LinkArea(0,0);
            errorDescriptionLinkLabel.Text = description;
        }
    }

    private void visitDriversAndUpdatesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        IUrlLauncher launcher = StructureMap.ObjectFactory.GetInstance<IUrlLauncher>();
        launcher.LaunchUrl(Properties.Resources.DriversAndUpdatesUrl);
    }

    public override UpdateServicePagePresenterBase GetPresenter()
    {
        // The cast throws InvalidCastException if the container's presenter does not derive from
        // UpdateServicePagePresenterBase.
        return (UpdateServicePagePresenterBase)presenter;
    }

    private void errorDescriptionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The viewer is fetched from the container on each click rather than kept in a field.
        IHelpViewer helpViewer = StructureMap.ObjectFactory.GetInstance<IHelpViewer>();
        helpViewer.ShowHelpTopic(this, "Technical_Support_Resources.html");
    }
}
