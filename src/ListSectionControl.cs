/*
 * Collapsible titled section with a header row, a right-aligned strip of label-and-image pairs, a
 * thin black rule and a top-down content panel that callers fill through AddControl. The collapsed
 * flag is its only state apart from the controls. SetCollapsed keeps the link text and content
 * visibility in step with that flag, and clicking the link flips it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using TELRAVIK.UpdateWizard.UpdateView.Properties;

public class ListSectionControl : UserControl
{
    private bool collapsed;

    public ListSectionControl()
    {
        InitializeComponent();

    }


    /// <summary>
    /// When container is null the section is created with no parent, and the caller must add it
    /// somewhere; the two-argument overload always passes null.
    /// </summary>
    public ListSectionControl(Control container, string text, bool isVisible)
    {
            this.Name = "listSection";

            InitializeComponent();
            titleLabel.Text = text;
            this.Visible = isVisible;

            if (container != null)
            {
                container.Controls.Add(this);
            }
    }

    public ListSectionControl(string text, bool isVisible)
        : this(null, text, isVisible)
    {
    }


    public bool GetLinkVisible()
    {
        return showHideLink.Visible;
    }

    public void SetLinkVisible(bool visible)
    {
        showHideLink.Visible = visible;
    }

    /// <summary>
    /// Gets or sets the text associated with this control.
    /// </summary>
    public override string Text
    {
        get
        {
            return titleLabel.Text;
        }
        set
        {
            titleLabel.Text = value;
        }
    }

    public bool IsCollapsed()
    {
        return collapsed;
    }

    public void SetCollapsed(bool value)
    {

        // The link shows no text until the first SetCollapsed call, since the designer leaves it
        // empty.
        collapsed = value;
        if (collapsed)
        {
            showHideLink.Text = Resources.ShowLink;

        }
        else
        {
            showHideLink.Text = Resources.HideLink;
        }

        // Only the content panel is hidden; the header, info strip and rule stay visible.
        flowPanel.Visible = !collapsed;
    }

    public void AddInfoItem(string name, Bitmap image)
    {
        // If a label's text already equals name, the call does nothing, so each name appears once.
        // The match is exact and case-sensitive.
        foreach (Control item in headerInfoFlow.Controls)
        {
            if (item is Label)
            {
                if (((Label)item).Text == name)
                {
                    return;
                }
            }
        }
        Label newLabel = new Label();
        newLabel.Text = name;
        newLabel.AutoSize = true;
        newLabel.Margin = new Padding(1, 5, 0, 0);

        PictureBox newBox = new PictureBox();
        newBox.Image = image;
        // image must be non-null because its Size is read here.
        newBox.Size = image.Size;
        newBox.Margin = new Padding(10, 3, 0, 0);

        // headerInfoFlow flows right to left, so the label lands at the right with its picture to
        // its left, and each later pair is placed further left.
        headerInfoFlow.Controls.Add(newLabel);
        headerInfoFlow.Controls.Add(newBox);
    }

    public void AddControl(Control child)
    {
        flowPanel.Controls.Add(child);
    }

    public Control.ControlCollection GetContentControls()
    {
        // Returns the live collection, so changes made through it act on the content panel
        // directly.
        return flowPanel.Controls;
    }

    private void showHideLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        SetCollapsed(!IsCollapsed());
    }


    public void ClearContent()
    {
        flowPanel.Controls.Clear();
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;


    private System.Windows.Forms.Label titleLabel;
    private PictureBox linePictureBox;
    private System.Windows.Forms.FlowLayoutPanel flowPanel;
    private FlowLayoutPanel headerTitleFlow;
    private FlowLayoutPanel headerInfoFlow;
    private LinkLabel showHideLink;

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
        this.titleLabel = new System.Windows.Forms.Label();
        this.linePictureBox = new System.Windows.Forms.PictureBox();
        this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.showHideLink = new System.Windows.Forms.LinkLabel();
        this.headerTitleFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.headerInfoFlow = new System.Windows.Forms.FlowLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(this.linePictureBox)).BeginInit();
        this.headerTitleFlow.SuspendLayout();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.ForeColor = System.Drawing.Color.Black;
        this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new System.Drawing.Point(3, 0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(0, 20);
        this.titleLabel.TabIndex = 0;
        // 
        // linePictureBox
        // 
        this.linePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.linePictureBox.BackColor = System.Drawing.Color.Black;
        this.linePictureBox.Location = new System.Drawing.Point(2, 22);
        this.linePictureBox.Name = "linePictureBox";
        this.linePictureBox.Size = new System.Drawing.Size(593, 2);
        this.linePictureBox.TabIndex = 1;
        this.linePictureBox.TabStop = false;
        // 
        // flowPanel
        // 
        this.flowPanel.AutoSize = true;
        this.flowPanel.BackColor = System.Drawing.Color.Transparent;
        this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.flowPanel.Location = new System.Drawing.Point(3, 30);
        this.flowPanel.Name = "flowPanel";
        this.flowPanel.Size = new System.Drawing.Size(590, 21);
        this.flowPanel.TabIndex = 2;
        this.flowPanel.WrapContents = false;
        // 
        // showHideLink
        // 
        this.showHideLink.ActiveLinkColor = System.Drawing.Color.DarkBlue;
        this.showHideLink.ForeColor = System.Drawing.Color.Black;
        this.showHideLink.AutoSize = true;
        this.showHideLink.Location = new System.Drawing.Point(9, 0);
        this.showHideLink.Name = "showHideLink";
        this.showHideLink.Size = new System.Drawing.Size(0, 13);
        this.showHideLink.TabIndex = 3;
        this.showHideLink.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.showHideLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.showHideLink_LinkClicked);
        // 
        // headerTitleFlow
        // 
        this.headerTitleFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.headerTitleFlow.BackColor = System.Drawing.Color.Transparent;
        this.headerTitleFlow.Controls.Add(this.titleLabel);
        this.headerTitleFlow.Controls.Add(this.showHideLink);
        this.headerTitleFlow.Location = new System.Drawing.Point(4, 0);
        this.headerTitleFlow.Name = "headerTitleFlow";
        this.headerTitleFlow.Size = new System.Drawing.Size(589, 25);
        this.headerTitleFlow.TabIndex = 4;
        // 
        // headerInfoFlow
        // 
        this.headerInfoFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.headerInfoFlow.AutoSize = true;
        this.headerInfoFlow.BackColor = System.Drawing.Color.Transparent;
        this.headerInfoFlow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.headerInfoFlow.Location = new System.Drawing.Point(594, 0);
        this.headerInfoFlow.Name = "headerInfoFlow";
        this.headerInfoFlow.Size = new System.Drawing.Size(0, 0);
        this.headerInfoFlow.TabIndex = 4;
        // 
        // ListSectionControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.linePictureBox);
        this.Controls.Add(this.headerInfoFlow);
        this.Controls.Add(this.headerTitleFlow);
        this.Controls.Add(this.flowPanel);
        this.Name = "ListSectionControl";
        this.Size = new System.Drawing.Size(600, 56);
        ((System.ComponentModel.ISupportInitialize)(this.linePictureBox)).EndInit();
        this.headerTitleFlow.ResumeLayout(false);
        this.headerTitleFlow.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }


    #endregion
}
