// Stand-in for the phone that runs Xamarin.Forms: its platform services, system resources and icon
// look-up. The main thread is the calling thread; nothing is drawn.
using System.Reflection;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FentaDex.Host
{
    public static class Phone
    {
        /// <summary>Readies Xamarin.Forms as the phone does before the app is created.</summary>
        public static void Start()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IImageHelperUtils, ImageHelperUtils>();
        }

        /// <summary>The element and all below it, depth first.</summary>
        public static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

        /// <summary>Taps the first view below the element that answers a tap, as a finger would.</summary>
        public static void Tap(Element element)
        {
            View view = Tree(element).OfType<View>().First(v => v.GestureRecognizers.Any(g => g is TapGestureRecognizer));
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
        }
    }

    /// <summary>An icon exists when the app ships a PNG of that name.</summary>
    public class ImageHelperUtils : IImageHelperUtils
    {
        public bool IconExists(string iconName) => File.Exists(Path.Combine(AppContext.BaseDirectory, iconName + ".png"));
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;
        public string RuntimePlatform => "Host";
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(20, 20));
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public void QuitApplication() { }
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
