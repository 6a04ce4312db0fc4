// Stand-in for the app framework's common views and the effects the theme switches on (assembly
// Evletro.Common); the effects' renderers are the phone's and are left out.
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    public static class EvletroThickness
    {
        public static Thickness Thickness(double left, double top, double right, double bottom) =>
            new Thickness(left, top, right, bottom);
    }

    public class EvletroListView : ListView
    {
    }

    /// <summary>Lays its children in a row; a StackLayout stands in for the wrapping.</summary>
    public class WrapLayout : StackLayout
    {
        public double HorizontalSpacing
        {
            get => Spacing;
            set => Spacing = value;
        }
    }
}

namespace Com.Evletro.Common.Views.Effects
{
    public static class SwitchEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(SwitchEffect), false);
        public static readonly BindableProperty TrackColorInactiveProperty = BindableProperty.CreateAttached("TrackColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);
        public static readonly BindableProperty TrackColorActiveProperty = BindableProperty.CreateAttached("TrackColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);
        public static readonly BindableProperty ThumbColorActiveProperty = BindableProperty.CreateAttached("ThumbColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);
        public static readonly BindableProperty ThumbColorInactiveProperty = BindableProperty.CreateAttached("ThumbColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static bool GetIsEnabled(BindableObject view) => (bool)view.GetValue(IsEnabledProperty);
        public static void SetIsEnabled(BindableObject view, bool value) => view.SetValue(IsEnabledProperty, value);
        public static Color GetTrackColorInactive(BindableObject view) => (Color)view.GetValue(TrackColorInactiveProperty);
        public static void SetTrackColorInactive(BindableObject view, Color value) => view.SetValue(TrackColorInactiveProperty, value);
        public static Color GetTrackColorActive(BindableObject view) => (Color)view.GetValue(TrackColorActiveProperty);
        public static void SetTrackColorActive(BindableObject view, Color value) => view.SetValue(TrackColorActiveProperty, value);
        public static Color GetThumbColorActive(BindableObject view) => (Color)view.GetValue(ThumbColorActiveProperty);
        public static void SetThumbColorActive(BindableObject view, Color value) => view.SetValue(ThumbColorActiveProperty, value);
        public static Color GetThumbColorInactive(BindableObject view) => (Color)view.GetValue(ThumbColorInactiveProperty);
        public static void SetThumbColorInactive(BindableObject view, Color value) => view.SetValue(ThumbColorInactiveProperty, value);
    }

    public static class ListViewEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(ListViewEffect), false);

        public static bool GetIsEnabled(BindableObject view) => (bool)view.GetValue(IsEnabledProperty);
        public static void SetIsEnabled(BindableObject view, bool value) => view.SetValue(IsEnabledProperty, value);
    }

    public static class EntryEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(EntryEffect), false);
        public static readonly BindableProperty IsAutoCompleteProperty = BindableProperty.CreateAttached("IsAutoComplete", typeof(bool), typeof(EntryEffect), true);
        public static readonly BindableProperty HasClearTextIconProperty = BindableProperty.CreateAttached("HasClearTextIcon", typeof(bool), typeof(EntryEffect), false);

        public static bool GetIsEnabled(BindableObject view) => (bool)view.GetValue(IsEnabledProperty);
        public static void SetIsEnabled(BindableObject view, bool value) => view.SetValue(IsEnabledProperty, value);
        public static bool GetIsAutoComplete(BindableObject view) => (bool)view.GetValue(IsAutoCompleteProperty);
        public static void SetIsAutoComplete(BindableObject view, bool value) => view.SetValue(IsAutoCompleteProperty, value);
        public static bool GetHasClearTextIcon(BindableObject view) => (bool)view.GetValue(HasClearTextIconProperty);
        public static void SetHasClearTextIcon(BindableObject view, bool value) => view.SetValue(HasClearTextIconProperty, value);
    }
}
