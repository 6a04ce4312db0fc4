/*
 * Checks the trip search header, the trip overview built by TripViewCustomiser, the row's
 * notification icon, and the detail header, content and event rows. Leg, TripOf and EventAt build
 * trips from motion codes, line numbers, platforms and note priorities. Texts and Find read back
 * the labels and images that the factories produced. Row renders a trip with one leg and one event
 * and returns that event's visualiser.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Companion.Efa.Views;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.ViewModels.Trips;
using Com.Evletro.Companion.Views;
using DEFASCompanion.Views;
using FentaDex.Host;
using Xamarin.Forms;
using Xunit;

namespace FentaDex.Tests
{
    public class TripTests : AppTest
    {
        /// <summary>
        /// When no events are passed, params gives an empty array, so Events becomes an empty list
        /// rather than null.
        /// </summary>
        private static PartialTrip Leg(int motTypeOrCode, string number = null, params TripEvent[] events) =>
            new PartialTrip { Line = new Line { Number = number, MotTypeOrCode = motTypeOrCode }, Events = events.ToList() };

        private static Trip TripOf(params PartialTrip[] legs) => new Trip { PartialTrips = legs.ToList() };

        /// <summary>
        /// Each note's text is its priority plus " note", for example "high" gives "high note", so
        /// a test can look for that text in a row.
        /// </summary>
        private static TripEvent EventAt(string platform, params string[] notePriorities) => new TripEvent
        {
            Location = new Location { PlatformString = platform },
            Notes = notePriorities.Select(priority => new Note { Text = priority + " note", Priority = priority }).ToList()
        };

        private static string[] Texts(Element view) => Find<Label>(view).Select(label => label.Text).ToArray();

        /// <summary>
        /// Passing null as the visualiser parameters is accepted here. Single() requires that the
        /// content holds exactly one event visualiser and that it is the DEFAS subclass.
        /// </summary>
        private static View Row(TripEvent tripEvent) =>
            Assert.IsType<DEFASTripEventVisualizer>(Find<TripEventVisualizer>(TripDetailContentView.CreateInstance(TripOf(Leg(1, "1", tripEvent)), null)).Single());

        [Fact]
        public void SearchButtonTellsTheTripPage()
        {
            var header = TripPageHeaderView.CreateInstance(TripPageHeaderView.TripPageType.Default);
            int clicks = 0;
            header.SearchClicked += (sender, e) => clicks++;

            var search = Assert.IsType<IXRAVEXSearchView>(Assert.Single(header.Children));
            Assert.Equal((1, 1), (Grid.GetRow(search), Grid.GetColumn(search)));
            Assert.Equal("Start the search", AutomationProperties.GetName(search));
            Phone.Tap(header);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void OverviewShowsEachLegsIconAndNumberCutToTheSetting()
        {
            // The middle leg is an artificial interchange with no number. "S12345" is expected to
            // be cut to "S123", with two images and one ">" between the two shown legs. The "high"
            // note gives "notify_high".
            Trip trip = TripOf(Leg(1, "S12345", EventAt("1", "high")), new PartialTrip { Line = new Line { MotTypeOrCode = 5 }, IsArtificialInterchange = true }, Leg(5, "12"));
            Layout<View> overview = TripViewCustomiser.CreateInstance().GetMotLayout(trip);
            TripViewModel row = TripViewModel.CreateInstance(trip, null);

            Assert.Equal(new[] { "S123", ">", "12" }, Texts(overview));
            Assert.Equal(2, Find<Image>(overview).Length);
            Assert.Equal("datetime_change", Icon(row.DifferentDateImageSource));
            Assert.Equal("notify_high", Icon(row.NotifyPriorityImageSource));
        }

        [Fact]
        public void OverviewHidesCodes96To98AtTheEndsAnd96To99InTheMiddle()
        {
            // For codes 99, 99, 96, 98, 99, the first and last 99 are kept as end legs while the
            // three middle legs are hidden, leaving two images and one ">".
            Layout<View> overview = TripViewCustomiser.CreateInstance().GetMotLayout(TripOf(Leg(99), Leg(99), Leg(96), Leg(98), Leg(99)));
            Assert.Equal(2, Find<Image>(overview).Length);
            Assert.Equal(new[] { ">" }, Texts(overview));

            // A leading 98 is an end leg in the 96-98 range, so it is hidden and only "1 > 2"
            // remains.
            overview = TripViewCustomiser.CreateInstance().GetMotLayout(TripOf(Leg(98), Leg(1, "1"), Leg(2, "2")));
            Assert.Equal(new[] { "1", ">", "2" }, Texts(overview));
        }

        [Fact]
        public void OverviewSkipsTheLegAfterCode97()
        {
            // Both the code 97 leg and the leg after it ("2") are expected to be hidden, giving "1
            // > 3".
            Layout<View> overview = TripViewCustomiser.CreateInstance().GetMotLayout(TripOf(Leg(1, "1"), Leg(97), Leg(2, "2"), Leg(3, "3")));
            Assert.Equal(new[] { "1", ">", "3" }, Texts(overview));
        }

        /// <summary>
        /// The case with only two arguments leaves notePriorities empty, and with no notes the icon
        /// file is expected to be "". An explanatory trip expects "notify_veryhigh" even though its
        /// only note is low.
        /// </summary>
        [Theory]
        [InlineData(false, "notify_high", "high")]
        [InlineData(false, "notify", "low")]
        [InlineData(true, "notify_veryhigh", "low")]
        [InlineData(false, "")]
        public void NotificationIconFollowsTheNotesHighestPriority(bool explanatory, string icon, params string[] notePriorities)
        {
            Trip trip = TripOf(Leg(1, "1", EventAt("1", notePriorities)));
            trip.IsExplanatoryTrip = explanatory;
            Assert.Equal(icon, Icon(TripViewModel.CreateInstance(trip, null).NotifyPriorityImageSource));
        }

        [Fact]
        public void DetailHeaderDimsAnImpossibleTrip()
        {
            Trip trip = TripOf(Leg(1, "1"));
            // A trip that is still possible is drawn at full opacity. Once it is marked
            // impossible, the header must be the DEFAS subclass and drawn dimmer.
            Assert.Equal(1, TripDetailHeaderView.CreateInstance(trip).Content.Opacity);
            trip.IsImpossible = true;
            var header = Assert.IsType<DEFASTripDetailHeaderView>(TripDetailHeaderView.CreateInstance(trip));
            Assert.True(header.Content.Opacity < 1);
        }

        [Fact]
        public void DetailContentDimsAnExplanatoryTrip()
        {
            Trip trip = TripOf(Leg(1, "1"));
            Assert.Equal(1, TripDetailContentView.CreateInstance(trip, null).Content.Opacity);
            trip.IsExplanatoryTrip = true;
            // For an explanatory trip, the expected opacity is exactly 0.4, not just less than 1.
            Assert.Equal(0.4, TripDetailContentView.CreateInstance(trip, null).Content.Opacity);
        }

        [Fact]
        public void EventRowShowsPlatformsRedWhenChangedAndTheDayChange()
        {
            // The labels are expected in order: the predecessor's "(4)" in the theme colour, then
            // this event's "(3)" in red because of the "changed" value. IsDayChange adds the
            // single "datetime_change" image.
            TripEvent tripEvent = EventAt("3");
            tripEvent.Location.Attributes = new() { ["platformChange"] = "changed" };
            tripEvent.Predecessor = EventAt("4");
            tripEvent.IsDayChange = true;
            View row = Row(tripEvent);

            Label[] labels = Find<Label>(row);
            Assert.Equal(new[] { "(4)", "(3)" }, labels.Select(label => label.Text));
            Assert.Equal(App.Resources["TripDetailPrimaryTextColor"], labels[0].TextColor);
            Assert.Equal(Color.Red, labels[1].TextColor);
            Assert.Equal("datetime_change", Icon(Assert.Single(Find<Image>(row)).Source));
        }

        [Fact]
        public void PlatformChangeWithAnotherValueKeepsTheThemeColour()
        {
            TripEvent tripEvent = EventAt("3");
            // Only the value "changed" makes the platform red. "planned" keeps the theme colour.
            tripEvent.Location.Attributes = new() { ["platformChange"] = "planned" };
            Assert.Equal(App.Resources["TripDetailPrimaryTextColor"], Assert.Single(Find<Label>(Row(tripEvent))).TextColor);
        }

        [Theory]
        [InlineData(null, true, "low")]
        [InlineData("notify_high", true, "high", "low", "low")]
        [InlineData("notify_high", false, "high", "high", "low")]
        public void EventRowShowsTheIndicatorAboveLowAndTheTextWhileAtMostOneNoteIsAboveLow(string indicator, bool showsText, params string[] notePriorities)
        {
            // With only a low note, SingleOrDefault finds no image and gives null, while the text
            // is still shown. With one high and two low notes, both the indicator and the text
            // appear. With two high notes, the indicator stays but the text of the first note is
            // hidden.
            View row = Row(EventAt("3", notePriorities));
            Assert.Equal(indicator, Find<Image>(row).Select(image => Icon(image.Source)).SingleOrDefault());
            Assert.Equal(showsText, Texts(row).Contains(notePriorities[0] + " note"));
        }
    }
}
