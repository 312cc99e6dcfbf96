using System.Linq;
using System.Windows.Forms;
using StructureMap;
using TELRAVIK.UpdateWizard.Common;
using TELRAVIK.UpdateWizard.UpdatePresentation;
using Xunit;

namespace UpdateService.Tests
{
    public class CheckForUpdatesTests
    {
        [Fact]
        public void TheMainWindowChecksAndListsTheUpdatesThatApply()
        {
            using (new TestEnvironment())
            {
                var window = (UpdateServiceForm)ObjectFactory.GetInstance<IUpdateServiceView>();
                Assert.Same(ObjectFactory.GetInstance<IUpdateServicePresenter>(), ((IUpdateServiceView)window).Presenter);

                ((IUpdateServiceView)window).Presenter.ChangePage(typeof(ICheckingForUpdatesPageView), false);
                Assert.Single(window.Controls.OfType<CheckingForUpdatesPage>());
                TestEnvironment.PumpUntil(() => window.Controls.OfType<ListOfUpdatesPage>().Any());

                ListOfUpdatesPage list = window.Controls.OfType<ListOfUpdatesPage>().Single();
                Assert.Equal(new[] { "TELRAVIK DAQ Driver", "TELRAVIK Measurement Studio", "TELRAVIK Report Generator" },
                    list.GetCheckedUpdates().Select(u => u.Name).ToArray());
                Assert.Equal("3 items selected (357.6 KB)", TestEnvironment.Find<Label>(window, "selectedItemStatusLabel").Text);
                Assert.True(TestEnvironment.Find<Button>(window, "installButton").Enabled);
            }
        }
    }
}
