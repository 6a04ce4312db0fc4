// Stand-in for the app framework's view models and map icon helper (assembly Evletro.Companion). The
// framework creates each through CreateInstance, so the type the app registers in TEMPLATE_TYPE runs.
using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Xamarin.Forms;

namespace Com.Evletro.Companion.ViewModels.Departures
{
    public enum DepartureViewType
    {
        Stationboard,
        Favourite
    }

    /// <summary>A departure row.</summary>
    public class DepartureViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(DepartureViewModel);

        public static DepartureViewModel CreateInstance(DepartureViewType viewType, Departure dep) =>
            (DepartureViewModel)Activator.CreateInstance(TEMPLATE_TYPE, viewType, dep);

        protected ImageSource _realtimeHintImageSource;

        public DepartureViewModel(DepartureViewType viewType, Departure dep)
        {
            Departure = dep;
        }

        public Departure Departure { get; }

        public virtual Color PlatformLabelTextColor => Color.Default;

        public virtual string PlatformText => Departure.Platform;

        public virtual ImageSource DifferentDateImageSource => null;

        public virtual ImageSource RealtimeHintImageSource => _realtimeHintImageSource;
    }

    /// <summary>The short departure row.</summary>
    public class DepartureViewModelSimple : DepartureViewModel
    {
        public new static Type TEMPLATE_TYPE = typeof(DepartureViewModelSimple);

        public new static DepartureViewModelSimple CreateInstance(DepartureViewType viewType, Departure dep) =>
            (DepartureViewModelSimple)Activator.CreateInstance(TEMPLATE_TYPE, viewType, dep);

        public DepartureViewModelSimple(DepartureViewType viewType, Departure dep) : base(viewType, dep)
        {
        }
    }
}

namespace Com.Evletro.Companion.ViewModels.Trips
{
    /// <summary>A trip of a trip search's result.</summary>
    public class TripViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(TripViewModel);

        public static TripViewModel CreateInstance(Trip trip, ViewModelListener listener) =>
            (TripViewModel)Activator.CreateInstance(TEMPLATE_TYPE, trip, listener);

        public TripViewModel()
        {
        }

        public TripViewModel(Trip trip, ViewModelListener listener)
        {
            Trip = trip;
            ViewModelListener = listener;
        }

        public Trip Trip { get; set; }

        public ViewModelListener ViewModelListener { get; set; }

        public virtual ImageSource DifferentDateImageSource => null;

        public virtual ImageSource NotifyPriorityImageSource => null;

        /// <summary>An impossible trip is shown dimmed.</summary>
        public double OpacityBasedOnTripImpossible => Trip != null && Trip.IsImpossible ? 0.5 : 1;
    }

    public class FavouriteConnectionViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(FavouriteConnectionViewModel);

        public static FavouriteConnectionViewModel CreateInstance(FavouriteConnection conn, ViewModelListener listener) =>
            (FavouriteConnectionViewModel)Activator.CreateInstance(TEMPLATE_TYPE, conn, listener);

        public FavouriteConnectionViewModel(FavouriteConnection conn, ViewModelListener listener)
        {
            FavouriteConnection = conn;
        }

        public FavouriteConnection FavouriteConnection { get; }

        public virtual ImageSource OriginIconSource => ImageHelper.GetImageSource(FavouriteConnection.Origin.IconName);

        public virtual ImageSource DestinationIconSource => ImageHelper.GetImageSource(FavouriteConnection.Destination.IconName);
    }
}

namespace Com.Evletro.Companion.ViewModels.Point
{
    public class OdvViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(OdvViewModel);

        public static OdvViewModel CreateInstance() => (OdvViewModel)Activator.CreateInstance(TEMPLATE_TYPE);

        public Odv Odv { get; set; }

        public virtual ImageSource IconSource => ImageHelper.GetImageSource(Odv.IconName);
    }

    public class FavouriteOdvViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(FavouriteOdvViewModel);

        public static FavouriteOdvViewModel CreateInstance() => (FavouriteOdvViewModel)Activator.CreateInstance(TEMPLATE_TYPE);

        public Odv FavouriteOdv { get; set; }

        public virtual ImageSource IconSource => ImageHelper.GetImageSource(FavouriteOdv.IconName);
    }

    /// <summary>A vehicle on the map.</summary>
    public class VelocViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(VelocViewModel);

        public static VelocViewModel CreateInstance(Veloc veloc) => (VelocViewModel)Activator.CreateInstance(TEMPLATE_TYPE, veloc);

        public VelocViewModel(Veloc veloc)
        {
            Veloc = veloc;
        }

        public Veloc Veloc { get; }

        public virtual string Description => Veloc.LineText;
    }
}

namespace Com.Evletro.Companion.Maps.Basic
{
    /// <summary>Names and sizes the icons of the points on the map.</summary>
    public class CompanionMapIconHelper
    {
        public static Type TEMPLATE_TYPE = typeof(CompanionMapIconHelper);

        public static CompanionMapIconHelper CreateInstance() => (CompanionMapIconHelper)Activator.CreateInstance(TEMPLATE_TYPE);

        public virtual string IconNameForOdv(Odv odv, IImageHelperUtils imageUtils) => odv.IconName;

        public virtual Common.Util.Basic.Size SizeForIcon(string iconName) => new Common.Util.Basic.Size(20, 20);
    }
}
