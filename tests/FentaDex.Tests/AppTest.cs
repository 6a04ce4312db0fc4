using Com.Evletro.FentaDex;
using FentaDex.Host;
using Xamarin.Forms;
using Xunit;

// The app and the framework keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FentaDex.Tests
{
    /// <summary>Each test starts the app on the stand-in phone, as the phone does.</summary>
    public abstract class AppTest
    {
        static AppTest() => Phone.Start();

        protected readonly App App = new App();

        protected static T[] Find<T>(Element element) => Phone.Tree(element).OfType<T>().ToArray();

        protected static string Icon(ImageSource source) => ((FileImageSource)source).File;
    }
}
