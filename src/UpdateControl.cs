/*
 * Shows one update as a header row (checkbox with name and version, a size or "downloaded" marker,
 * and a twisty) above an extended panel with the description, warnings and a more-info link. The
 * constructor fills all of this from the update once, and enables the checkbox only if the
 * serial-number manager from ObjectFactory entitles the user. The minimized flag is shared state:
 * UpdateExtendedInfo uses it to show or hide the panel, and OnPaint uses it to decide whether to
 * draw the rounded background. Checkbox changes are passed on to handlers registered through
 * AddSelectedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using StructureMap;

/// <summary>
/// User control for displaying an update. Contains checkbox for whether
/// or not to download this update. 
/// </summary>
public partial class UpdateControl : UserControl
{
    bool minimized;
    UpdateBase update;
    /// <summary>
    /// Multicast delegate that stays null until a handler is added, which is why
    /// OnCheckCheckedChanged checks it before invoking.
    /// </summary>
    EventHandler selectedChanged;

    public void AddSelectedChanged(EventHandler handler)
    {
        selectedChanged += handler;
    }

    public void RemoveSelectedChanged(EventHandler handler)
    {
        selectedChanged -= handler;
    }

    /// <summary>
    /// Gets the update this control is displaying
    /// </summary>
    public UpdateBase GetPendingUpdate()
    {
        return update;
    }

    /// <summary>
    /// Only replaces the field; the texts, icons and warning controls built in the constructor are
    /// not rebuilt for the new update.
    /// </summary>
    public void SetPendingUpdate(UpdateBase value)
    {
        update = value;
    }

    public bool IsCheckboxEnabled()
    {
        return updateTitleCheckbox.Enabled;
    }

    /// <summary>
    /// Creates a new instance of UpdateControl
    /// </summary>
    /// <param name="update">The update this control is going to represent</param>
    public UpdateControl(UpdateBase update)
    {
        // Repaints the whole control on resize, so the rounded background follows the panel's new
        // bounds.
        SetStyle(ControlStyles.ResizeRedraw, true);
        InitializeComponent();
        this.update = update;
        updateTitleCheckbox.Text = string.Format(Resources.SoftwareAndVersion, update.Name, update.DisplayVersion);
        if (!(update.Downloaded))
        {
            updateSizeLabel.Text = string.Format(Resources.DownloadSize, SizeFormatter.FormatBytes(update.Size));
        }
        else
        {
            updateSizeLabel.Text = Resources.Downloaded;
            downloadedIcon.Visible = true;
        }

        // Entitlement only enables or disables the checkbox; it does not change whether the update
        // is checked.
        ISerialNumberManager snManager = ObjectFactory.GetInstance<ISerialNumberManager>();
        updateTitleCheckbox.Enabled = snManager.IsUserEntitledToUpdate(update);

        moreInfoLink.Visible = update.MoreInfoUrl != null && update.MoreInfoUrl != string.Empty;

        // The icon shows whenever the list is non-empty, even if every warning has empty text,
        // because only warnings with text get a control.
        headerWarningImage.Visible = update.WarningMessages.Count > 0;
        if (update.WarningMessages.Count > 0)
        {
            foreach (WarningMessage warning in update.WarningMessages)
            {
                if (warning.Text != string.Empty)
                {
                    WarningMessageControl warningControl = new WarningMessageControl(warning);
                    warningFlowPanel.Controls.Add(warningControl);
                }
            }
        }
        else
        {
            warningFlowPanel.Visible = false;
        }

        descriptionLabel.Text = update.Description;

        // Called last so the visibility it derives from minimized (false at construction, so
        // expanded) overrides the warningFlowPanel visibility set above.
        UpdateExtendedInfo();
        ControlHelper.FixForTablets(this);
    }

    /// <summary>
    /// Make the update control draw a rounded panel around the extended info.
    /// </summary>
    /// <param name="e">Event Arguements</param>
    protected override void OnPaint(PaintEventArgs e)
    {
        if (!minimized)
        {
            Rectangle rectUpdate = extendedInfoPanel.Bounds;
            // Shrinking the height by one keeps the bottom edge of the outline, which is drawn at
            // rect.Bottom, on the panel's last pixel row instead of one row below it.
            rectUpdate.Height -= 1;
            using (GraphicsPath gpOutlinePath = CreateRoundedPath(rectUpdate, 3))
            using (Pen penOutline = new Pen(Color.DarkGray))
            using (Brush brBackground = new SolidBrush(Color.Gainsboro))
            {
                e.Graphics.FillPath(brBackground, gpOutlinePath);
                e.Graphics.DrawPath(penOutline, gpOutlinePath);
            }
        }

        // Called after the fill so that Paint handlers and later drawing land on top of the
        // background.
        base.OnPaint(e);
    }

    /// <summary>
    /// Gets the GraphicsPath used to draw the outline of the rounded panel
    /// around the additional info.
    /// </summary>
    internal static GraphicsPath CreateRoundedPath(Rectangle rect, int radius)
    {
        // Create a GraphicsPath that outlines the Rectangle. 
        GraphicsPath path = new GraphicsPath();
        // Each corner is a 90-degree arc inside a square of side 2*radius. With radius 3 and a
        // rect at (26,21), the first arc spans (26,21)–(32,27) and sweeps clockwise from the left
        // edge to the top edge; CloseFigure joins the last line back to this arc.
        path.AddArc(rect.X, rect.Y, radius * 2, radius * 2, 180, 90);
        path.AddLine(rect.X + radius, rect.Y, rect.Right - radius * 2, rect.Y);
        path.AddArc(rect.X + rect.Width - radius * 2, rect.Y, radius * 2, radius * 2, 270, 90);
        path.AddLine(rect.Right, rect.Y + radius * 2, rect.Right, rect.Y + rect.Height - radius * 2);
        path.AddArc(rect.X + rect.Width - radius * 2, rect.Y + rect.Height - radius * 2, radius * 2, radius * 2, 0, 90);
        path.AddLine(rect.Right - radius * 2, rect.Bottom, rect.X + radius * 2, rect.Bottom);
        path.AddArc(rect.X, rect.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
        path.AddLine(rect.X, rect.Bottom - radius * 2, rect.X, rect.Y + radius * 2);
        path.CloseFigure();
        return path;
    }

    public bool GetIsCollapsed()
    {
        return minimized;
    }

    public void SetIsCollapsed(bool value)
    {
        minimized = value;
        UpdateExtendedInfo();
    }

    /// <summary>
    /// Gets or sets whether this update should be downloaded and installed
    /// </summary>
    public bool GetChecked()
    {
        return updateTitleCheckbox.Checked;
    }

    public void SetChecked(bool value)
    {
        updateTitleCheckbox.Checked = value;
    }

    private void UpdateExtendedInfo()
    {
        // Counts warnings with empty text too, so the panel can show with no child controls in it.
        bool hasWarnings = update.WarningMessages.Count > 0;
        extendedInfoPanel.Visible = !minimized;
        warningFlowPanel.Visible = !minimized && hasWarnings;
        plusMinusTwisty.Image = minimized ? Resources.PlusTwisty : Resources.MinusTwisty;
    }

    /// <summary>
    /// The link is visible only when MoreInfoUrl is non-null and non-empty, so a click always
    /// passes a non-empty URL.
    /// </summary>
    private void MoreInfoLinkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        IUrlLauncher urlLauncher = ObjectFactory.GetInstance<IUrlLauncher>();
        urlLauncher.LaunchUrl(update.MoreInfoUrl);
    }

    private void PlusMinusTwistyClick(object sender, EventArgs e)
    {
        SetIsCollapsed(!GetIsCollapsed());
    }

    /// <summary>
    /// Fires for SetChecked as well as user clicks. Passing this as the sender means handlers
    /// receive the UpdateControl rather than the CheckBox.
    /// </summary>
    private void OnCheckCheckedChanged(object sender, EventArgs e)
    {
        if (selectedChanged != null)
            selectedChanged(this, e);
    }
}
