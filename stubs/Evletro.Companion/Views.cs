// Stand-in for the app framework's page headers, point input and departure result page (assembly
// Evletro.Companion). The framework creates each header through CreateInstance, so the type the app
// registers in TEMPLATE_TYPE is the one that runs.
using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>The departure page's header: a 2x2 grid that holds the search button.</summary>
    public class DeparturePageHeaderView : Grid
    {
        public enum DeparturePageType
        {
            Default,
            Refresh
        }

        public static Type TEMPLATE_TYPE = typeof(DeparturePageHeaderView);

        public static DeparturePageHeaderView CreateInstance(DeparturePageType departurePageType, bool enableDepartureFilterLayout) =>
            (DeparturePageHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, departurePageType, enableDepartureFilterLayout);

        protected DeparturePageType _departurePageType;

        public DeparturePageHeaderView(DeparturePageType departurePageType, bool enableDepartureFilterLayout)
        {
            _departurePageType = departurePageType;
            RowDefinitions.Add(new RowDefinition());
            RowDefinitions.Add(new RowDefinition());
            ColumnDefinitions.Add(new ColumnDefinition());
            ColumnDefinitions.Add(new ColumnDefinition());
            ReInit(false);
        }

        /// <summary>Builds the header's content anew.</summary>
        public void ReInit(bool reloadConfig)
        {
            Children.Clear();
            Children.Add(GetSearchView());
        }

        protected virtual View GetSearchView() => new Button { Text = Common.I18n.I18n.Get("Search") };
    }

    /// <summary>The trip page's header: a 2x2 grid that holds the search button.</summary>
    public class TripPageHeaderView : Grid
    {
        public enum TripPageType
        {
            Default
        }

        public static Type TEMPLATE_TYPE = typeof(TripPageHeaderView);

        public static TripPageHeaderView CreateInstance(TripPageType tripPageType) =>
            (TripPageHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, tripPageType);

        /// <summary>The trip page starts its search on this event.</summary>
        public event EventHandler SearchClicked;

        public TripPageHeaderView(TripPageType tripPageType)
        {
            RowDefinitions.Add(new RowDefinition());
            RowDefinitions.Add(new RowDefinition());
            ColumnDefinitions.Add(new ColumnDefinition());
            ColumnDefinitions.Add(new ColumnDefinition());
            Children.Add(GetSearchView());
        }

        protected virtual View GetSearchView() => new Button { Text = Common.I18n.I18n.Get("Search"), Command = new Command(InvokeSearchClicked) };

        protected void InvokeSearchClicked() => SearchClicked?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The input field of a point search; the theme colours it.</summary>
    public class OdvInputView : ContentView
    {
        public static readonly BindableProperty InputBackgroundColorProperty = BindableProperty.Create(nameof(InputBackgroundColor), typeof(Color), typeof(OdvInputView), Color.Default);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(OdvInputView), Color.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(OdvInputView), Color.Default);

        public Color InputBackgroundColor
        {
            get => (Color)GetValue(InputBackgroundColorProperty);
            set => SetValue(InputBackgroundColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>The departures of the stored departure point, titled with its name.</summary>
    public class DepartureResultPage : ContentPage
    {
        public DepartureResultPage()
        {
            Title = (GlobalDataManager.Instance.GetGlobalValue("DeparturePoint") as Odv)?.Name;
        }
    }
}
