/*
 * Exercises the departure row view models and the departure page header. Rows builds the full and
 * the simple row from one departure, so every expectation is checked against both. Header hosts
 * the header in a page inside a NavigationPage, so a tap that opens results shows up in
 * CurrentPage and NavigationStack. The search tests read the point stored globally under
 * "DeparturePoint", so each test sets it before tapping. Because that value is global, the tests
 * rely on the assembly setting in AppTest that runs them one at a time.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.ViewModels.Departures;
using Com.Evletro.Companion.Views;
using DEFASCompanion.ViewModels;
using DEFASCompanion.Views;
using FentaDex.Host;
using Xamarin.Forms;
using Xunit;

namespace FentaDex.Tests
{
    public class DepartureTests : AppTest
    {
        /// <summary>
        /// Both rows use the Stationboard type, so the only difference between them is the factory
        /// that built them.
        /// </summary>
        private static DepartureViewModel[] Rows(Departure departure) => new[]
        {
            DepartureViewModel.CreateInstance(DepartureViewType.Stationboard, departure),
            DepartureViewModelSimple.CreateInstance(DepartureViewType.Stationboard, departure)
        };

        /// <summary>
        /// The NavigationPage wraps the page that holds the header, so a page pushed by the
        /// header's tap handler becomes navigation.CurrentPage.
        /// </summary>
        private static (DeparturePageHeaderView, NavigationPage) Header(DeparturePageHeaderView.DeparturePageType type)
        {
            var header = DeparturePageHeaderView.CreateInstance(type, true);
            return (header, new NavigationPage(new ContentPage { Content = header }));
        }

        [Fact]
        public void RowsShowPlatformItsColourAndTheVariantIcons()
        {
            // One departure sets the "platformChange" attribute to "changed". The other has an
            // empty platform and is cancelled.
            var changed = new Departure { Platform = "2", GenericAttributes = new() { ["platformChange"] = "changed" } };
            var cancelled = new Departure { Platform = "", IsCanceled = true };

            // The factories for the base types are expected to return the DEFAS subclasses, so
            // every check below is about those subclasses.
            Assert.IsType<DEFASDepartureViewModel>(Rows(changed)[0]);
            Assert.IsType<DEFASDepartureViewModelSimple>(Rows(changed)[1]);
            foreach (DepartureViewModel row in Rows(changed))
            {
                // Platform "2" is expected as "(2)" in red, with the date-change and "notify"
                // icons.
                Assert.Equal("(2)", row.PlatformText);
                Assert.Equal(Color.Red, row.PlatformLabelTextColor);
                Assert.Equal("datetime_change", Icon(row.DifferentDateImageSource));
                Assert.Equal("notify", Icon(row.RealtimeHintImageSource));
            }
            foreach (DepartureViewModel row in Rows(cancelled))
            {
                // An empty platform is expected to stay "" rather than become "()".
                Assert.Equal("", row.PlatformText);
                Assert.Equal("notify_normal", Icon(row.RealtimeHintImageSource));
            }
        }

        [Fact]
        public void PlatformIsGreyWithoutAPlatformChangeKey()
        {
            // The null dictionary covers a departure with no attributes. The second dictionary has
            // the value "changed" under a different key, which must not count as a platform
            // change.
            foreach (var attributes in new[] { null, new Dictionary<string, string> { ["status"] = "changed" } })
            {
                foreach (DepartureViewModel row in Rows(new Departure { Platform = "2", GenericAttributes = attributes }))
                {
                    Assert.Equal(Color.FromHex("#ff888888"), row.PlatformLabelTextColor);
                }
            }
        }

        [Fact]
        public void SearchButtonOpensTheStoredDeparturePointsResults()
        {
            // The tap is expected to take the result page's title from this point's Name.
            GlobalDataManager.Instance.SetGlobalValue("DeparturePoint", new Odv { Name = "Central Station" });
            var (header, navigation) = Header(DeparturePageHeaderView.DeparturePageType.Default);

            // The header is expected to hold exactly one child, the search view at row 1, column
            // 1. Its background must equal the App resource, so the test depends on the App
            // created for each test.
            var search = Assert.IsType<IXRAVEXSearchView>(Assert.Single(header.Children));
            Assert.Equal((1, 1), (Grid.GetRow(search), Grid.GetColumn(search)));
            Assert.Equal("Search", Assert.Single(Find<Label>(search)).Text);
            Assert.Equal("Start the search", AutomationProperties.GetName(search));
            Assert.Equal(App.Resources["PrimaryColor"], search.BackgroundColor);

            Phone.Tap(header);
            Assert.Equal("Central Station", Assert.IsType<DepartureResultPage>(navigation.CurrentPage).Title);
        }

        [Fact]
        public void SearchTapWithoutStoredDeparturePointDoesNothing()
        {
            // With no point stored, the tap must push nothing, leaving only the root page on the
            // stack.
            GlobalDataManager.Instance.SetGlobalValue("DeparturePoint", null);
            var (header, navigation) = Header(DeparturePageHeaderView.DeparturePageType.Default);

            Phone.Tap(header);
            Assert.Single(navigation.Navigation.NavigationStack);
        }

        [Fact]
        public void SearchTapOnARefreshPageReInitialisesTheHeaderFirst()
        {
            GlobalDataManager.Instance.SetGlobalValue("DeparturePoint", new Odv { Name = "Central Station" });
            var (header, navigation) = Header(DeparturePageHeaderView.DeparturePageType.Refresh);
            // The child is captured before the tap, so the assertion after it can show that the
            // header was rebuilt.
            View before = header.Children.Single();

            Phone.Tap(header);
            // After the tap, the Refresh header must hold a new search view instance, and the
            // result page must still be pushed.
            Assert.NotSame(before, Assert.IsType<IXRAVEXSearchView>(header.Children.Single()));
            Assert.IsType<DepartureResultPage>(navigation.CurrentPage);
        }
    }
}
