// Stand-in for the app framework's settings, shared values, strings and image look-up (assembly
// Evletro.Common).
using System.Collections.Generic;
using System.Resources;
using Xamarin.Forms;

namespace Com.Evletro.Common.Util
{
    /// <summary>The settings the app sets at its start.</summary>
    public class AppConfig
    {
        public static AppConfig Instance { get; } = new AppConfig();

        public int TripView_MaxMotDescriptionLength { get; set; }
    }

    /// <summary>Values the screens share, such as the chosen "DeparturePoint".</summary>
    public class GlobalDataManager
    {
        public static GlobalDataManager Instance { get; } = new GlobalDataManager();

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public bool HasGlobalValue(string key) => _values.ContainsKey(key);

        public object GetGlobalValue(string key) => _values.TryGetValue(key, out var value) ? value : null;

        /// <summary>Stores the value; null removes the key.</summary>
        public void SetGlobalValue(string key, object value)
        {
            if (value == null)
                _values.Remove(key);
            else
                _values[key] = value;
        }
    }
}

namespace Com.Evletro.Common.Util.Basic
{
    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }
}

namespace Com.Evletro.Common.Util.Helpers
{
    /// <summary>The phone's icon look-up.</summary>
    public interface IImageHelperUtils
    {
        bool IconExists(string iconName);
    }

    public static class ImageHelper
    {
        public static ImageSource GetImageSource(string iconName) => ImageSource.FromFile(iconName);

        /// <summary>Asks the phone's IImageHelperUtils whether the app ships the icon.</summary>
        public static bool IconExists(string iconName) => DependencyService.Get<IImageHelperUtils>().IconExists(iconName);

        /// <summary>The line's badge, which the phone draws for the mode of transport.</summary>
        public static ImageSource GetLineImageSource(string number, string net, int motTypeOrCode, string branch) =>
            ImageSource.FromFile("mot_" + motTypeOrCode);
    }
}

namespace Com.Evletro.Common.I18n
{
    public static class I18n
    {
        /// <summary>The app's strings, handed over at its start.</summary>
        public static ResourceManager Strings { get; set; }

        public static string Get(string key) => Strings.GetString(key);
    }
}

namespace Com.Evletro.Common.Extensions
{
    public static class ElementExtensions
    {
        /// <summary>
        /// Sets the automation id while it is unset (Xamarin.Forms allows one set only) and the name
        /// a screen reader reads.
        /// </summary>
        public static void SetAutomationProperties(this Element element, string automationId = null, string label = null)
        {
            if (element.AutomationId == null)
                element.AutomationId = automationId;
            AutomationProperties.SetName(element, label);
        }
    }
}
