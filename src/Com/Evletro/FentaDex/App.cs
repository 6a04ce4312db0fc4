/*
 * Sets the app up once, in its constructor. It installs the theme as the application's resources,
 * points the shared string lookup at this assembly's Strings resources and sets one AppConfig
 * value. It then overwrites fifteen static TEMPLATE_TYPE fields.
 */
using System.Resources;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Efa.Views;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.Maps.Basic;
using Com.Evletro.Companion.ViewModels.Departures;
using Com.Evletro.Companion.ViewModels.Point;
using Com.Evletro.Companion.ViewModels.Trips;
using Com.Evletro.Companion.Views;
using Com.Evletro.FentaDex.Resources;
using DEFASCompanion.Util;
using DEFASCompanion.ViewModels;
using DEFASCompanion.Views;
using Xamarin.Forms;

namespace Com.Evletro.FentaDex
{
    /// <summary>
    /// The app's start: loads the theme, hands the framework the strings and settings, and registers
    /// the DEFAS / IXRAVEX classes in place of the framework's own.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            // Assigning replaces the whole resource dictionary, so any resources set on the
            // application before this line are dropped.
            Resources = new Styles_XF();
            // The base name must match the embedded Strings resource in this assembly; otherwise
            // GetString throws MissingManifestResourceException.
            Common.I18n.I18n.Strings = new ResourceManager("Com.Evletro.FentaDex.Strings", typeof(App).Assembly);
            AppConfig.Instance.TripView_MaxMotDescriptionLength = 4;

            // These fields hold a Type, so the compiler does not check that each registered class
            // derives from the class it replaces; a mismatch shows only at run time.
            DepartureViewModel.TEMPLATE_TYPE = typeof(DEFASDepartureViewModel);
            DepartureViewModelSimple.TEMPLATE_TYPE = typeof(DEFASDepartureViewModelSimple);
            TripViewModel.TEMPLATE_TYPE = typeof(DEFASTripViewModel);
            FavouriteConnectionViewModel.TEMPLATE_TYPE = typeof(DEFASFavouriteConnectionViewModel);
            OdvViewModel.TEMPLATE_TYPE = typeof(DEFASOdvViewModel);
            FavouriteOdvViewModel.TEMPLATE_TYPE = typeof(DEFASFavouriteOdvViewModel);
            VelocViewModel.TEMPLATE_TYPE = typeof(DEFASVelocViewModel);
            DeparturePageHeaderView.TEMPLATE_TYPE = typeof(DEFASDeparturePageHeaderView);
            TripPageHeaderView.TEMPLATE_TYPE = typeof(DEFASTripPageHeaderView);
            TripViewCustomiser.TEMPLATE_TYPE = typeof(DEFASTripViewCustomizer);
            TripEventVisualizer.TEMPLATE_TYPE = typeof(DEFASTripEventVisualizer);
            TripDetailContentView.TEMPLATE_TYPE = typeof(DEFASTripDetailContentView);
            TripDetailHeaderView.TEMPLATE_TYPE = typeof(DEFASTripDetailHeaderView);
            CompanionMapIconHelper.TEMPLATE_TYPE = typeof(DEFASMapIconHelper);
            // This line replaces a DEFAS class with an IXRAVEX one.
            DEFASSearchView.TEMPLATE_TYPE = typeof(IXRAVEXSearchView);
        }
    }
}
