// The example that plays the phone: starts the app, builds each screen through the framework's
// factories from the timetable server's answer named on the command line (sample.json), prints one
// line per item (text, colour, icon file, opacity) and taps the two header search buttons.
using System.Text.Json;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Efa.Views;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.Maps.Basic;
using Com.Evletro.Companion.ViewModels.Departures;
using Com.Evletro.Companion.ViewModels.Point;
using Com.Evletro.Companion.ViewModels.Trips;
using Com.Evletro.Companion.Views;
using Com.Evletro.FentaDex;
using FentaDex.Host;
using Xamarin.Forms;

Phone.Start();
var app = new App();
var sample = JsonSerializer.Deserialize<Sample>(File.ReadAllText(args[0]), new JsonSerializerOptions(JsonSerializerDefaults.Web));

Console.WriteLine("== Departures");
var departureHeader = DeparturePageHeaderView.CreateInstance(DeparturePageHeaderView.DeparturePageType.Default, true);
var navigation = new NavigationPage(new ContentPage { Content = departureHeader });
Print(departureHeader);
foreach (Departure departure in sample.Departures)
{
    DepartureViewModel row = DepartureViewModel.CreateInstance(DepartureViewType.Stationboard, departure);
    Line(row.PlatformText, row.PlatformLabelTextColor, row.RealtimeHintImageSource, row.DifferentDateImageSource);
    row = DepartureViewModelSimple.CreateInstance(DepartureViewType.Favourite, departure);
    Line(row.PlatformText, row.PlatformLabelTextColor, row.RealtimeHintImageSource, row.DifferentDateImageSource);
}
GlobalDataManager.Instance.SetGlobalValue("DeparturePoint", sample.DeparturePoint);
Phone.Tap(departureHeader);
Line("tapped search, now showing", navigation.CurrentPage.GetType().Name, navigation.CurrentPage.Title);

Console.WriteLine("== Trips");
var tripHeader = TripPageHeaderView.CreateInstance(TripPageHeaderView.TripPageType.Default);
tripHeader.SearchClicked += (sender, e) => Line("tapped search, trip search started");
Print(tripHeader);
Phone.Tap(tripHeader);
foreach (Trip trip in sample.Trips)
{
    TripViewModel tripRow = TripViewModel.CreateInstance(trip, null);
    Line(tripRow.NotifyPriorityImageSource, tripRow.DifferentDateImageSource, tripRow.OpacityBasedOnTripImpossible);
    Print(TripViewCustomiser.CreateInstance().GetMotLayout(trip));
    Print(TripDetailHeaderView.CreateInstance(trip));
    Print(TripDetailContentView.CreateInstance(trip, new TripEventVisualizer.TripEventVisualizerParameters()));
}

Console.WriteLine("== Points");
CompanionMapIconHelper mapIcons = CompanionMapIconHelper.CreateInstance();
foreach (Odv point in sample.Points)
{
    OdvViewModel odvRow = OdvViewModel.CreateInstance();
    odvRow.Odv = point;
    FavouriteOdvViewModel favouriteRow = FavouriteOdvViewModel.CreateInstance();
    favouriteRow.FavouriteOdv = point;
    string mapIcon = mapIcons.IconNameForOdv(point, DependencyService.Get<IImageHelperUtils>());
    Line(point.Name, odvRow.IconSource, favouriteRow.IconSource, mapIcon, mapIcons.SizeForIcon(mapIcon));
}
foreach (FavouriteConnection connection in sample.FavouriteConnections)
{
    FavouriteConnectionViewModel connectionRow = FavouriteConnectionViewModel.CreateInstance(connection, null);
    Line(connection.Origin.Name, connectionRow.OriginIconSource, connection.Destination.Name, connectionRow.DestinationIconSource);
}

Console.WriteLine("== Vehicles");
foreach (Veloc vehicle in sample.Vehicles)
{
    Line(VelocViewModel.CreateInstance(vehicle).Description);
}

// One line for each label and image of the view, with the opacity it is drawn with.
static void Print(View view)
{
    foreach (Element element in Phone.Tree(view))
    {
        if (element is Label label)
            Line("  label", label.Text, label.TextColor, Opacity(label));
        else if (element is Image image)
            Line("  image", image.Source, Opacity(image));
    }
}

static double Opacity(Element element) => element is VisualElement visual ? visual.Opacity * Opacity(visual.Parent) : 1;

static void Line(params object[] items) => Console.WriteLine(string.Join(" | ", items.Select(item => item switch
{
    FileImageSource file => file.File,
    Color color => color.IsDefault ? "default" : color.ToHex(),
    Com.Evletro.Common.Util.Basic.Size size => $"{size.Width}x{size.Height}",
    null => "-",
    _ => item.ToString()
})));

/// <summary>What the timetable server answers, as the framework's classes.</summary>
class Sample
{
    public Odv DeparturePoint { get; set; }
    public List<Departure> Departures { get; set; }
    public List<Trip> Trips { get; set; }
    public List<Odv> Points { get; set; }
    public List<FavouriteConnection> FavouriteConnections { get; set; }
    public List<Veloc> Vehicles { get; set; }
}
