/*
 * Page shown when no updates are found; the presenter is resolved and given this view before the
 * designer controls exist. Two link labels, hidden by the designer, open resource URLs through an
 * IUrlLauncher resolved on each click.
 */
using StructureMap;

using TELRAVIK.UpdateWizard.UpdatePresentation;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdateView.Properties;
using System;
using System.Windows.Forms;


[Pluggable("Default")]
public partial class NoUpdatesAvailablePage : UpdateServicePageControl, INoUpdatesAvailablePageView
{
    private INoUpdatesAvailablePagePresenter _presenter;

    public NoUpdatesAvailablePage()
    {
        _presenter = ObjectFactory.GetInstance<INoUpdatesAvailablePagePresenter>();
        _presenter.View = this; // IMPORTANT!  This line is required!

        InitializeComponent();
    }

    public override UpdateServicePagePresenterBase GetPresenter()
    {
        return (UpdateServicePagePresenterBase)_presenter;
    }

    private void OnSupportedSoftwareLinkClicked(object sender, EventArgs e)
    {
        IUrlLauncher urlLauncher = ObjectFactory.GetInstance<IUrlLauncher>();
        // Only the part of each label's text covered by its LinkArea raises these handlers.
        urlLauncher.LaunchUrl(Resources.SupportedSoftwareLink);
    }

    private void OnViewDriversAndUpdatesLinkClicked(object sender, EventArgs e)
    {
        IUrlLauncher urlLauncher = ObjectFactory.GetInstance<IUrlLauncher>();
        urlLauncher.LaunchUrl(Resources.DriversAndUpdatesUrl);
    }

}
