// Stand-in for the app framework's trip views (assembly Evletro.Companion). The framework creates
// each through CreateInstance, so the type the app registers in TEMPLATE_TYPE is the one that runs.
using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views
{
    public class TripViewCustomiser
    {
        public static Type TEMPLATE_TYPE = typeof(TripViewCustomiser);

        public static TripViewCustomiser CreateInstance() => (TripViewCustomiser)Activator.CreateInstance(TEMPLATE_TYPE);

        /// <summary>The trip's overview: one line badge per leg.</summary>
        public virtual Layout<View> GetMotLayout(Trip trip, bool addMarginToITIcons = false)
        {
            var motLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            foreach (PartialTrip partialTrip in trip.PartialTrips)
            {
                Line line = partialTrip.Line;
                motLayout.Children.Add(new Image { Source = ImageHelper.GetLineImageSource(line.Number, line.Net, line.MotTypeOrCode, line.Branch) });
            }
            return motLayout;
        }
    }
}

namespace Com.Evletro.Companion.Efa.Views.Trips
{
    /// <summary>Told of what happens in an event's row.</summary>
    public interface ITripEventListener
    {
    }

    /// <summary>A row of a trip's detail: an event's platforms, notes and day change.</summary>
    public class TripEventVisualizer : StackLayout
    {
        public class TripEventVisualizerParameters
        {
        }

        public static Type TEMPLATE_TYPE = typeof(TripEventVisualizer);

        public static TripEventVisualizer CreateInstance(TripEvent tripEvent, ITripEventListener tripEventListener, TripEventVisualizerParameters parameters) =>
            (TripEventVisualizer)Activator.CreateInstance(TEMPLATE_TYPE, tripEvent, tripEventListener, parameters);

        protected TripEvent _tripEvent;

        protected Style _labelSmallStyleForTripDetails = Application.Current.Resources["LabelSmallStyle"] as Style;

        public TripEventVisualizer(TripEvent tripEvent, ITripEventListener tripEventListener, TripEventVisualizerParameters parameters)
        {
            _tripEvent = tripEvent;
            Orientation = StackOrientation.Horizontal;

            if (tripEvent.Predecessor != null)
            {
                Children.Add(GetPlatformPredecessorLabel());
            }
            Children.Add(GetPlatformLabel());
            if (tripEvent.Notes != null && tripEvent.Notes.Count > 0)
            {
                Children.Add(GetNoteIndicatorView());
                if (ShowNoteText())
                {
                    Children.Add(new Label { Text = tripEvent.Notes[0].Text, Style = _labelSmallStyleForTripDetails });
                }
            }
            if (tripEvent.IsDayChange)
            {
                Children.Add(new Image { Source = GetDayChangeImageSource() });
            }
        }

        protected virtual ImageSource GetDayChangeImageSource() => null;

        /// <summary>The icon of the notes' highest priority beside the number of notes.</summary>
        protected virtual Grid GetNoteIndicatorView()
        {
            var grid = new Grid();
            grid.Children.Add(new Image { Source = ImageHelper.GetImageSource(Note.GetNoteIndicatorIconPath(_tripEvent.Notes)) }, 0, 0);
            grid.Children.Add(new Label { Text = _tripEvent.Notes.Count.ToString(), Style = _labelSmallStyleForTripDetails }, 1, 0);
            return grid;
        }

        protected virtual bool ShowNoteText() => true;

        protected virtual Label GetPlatformLabel() =>
            new Label { Text = _tripEvent.Location.PlatformString, Style = _labelSmallStyleForTripDetails };

        protected virtual Label GetPlatformPredecessorLabel() =>
            new Label { Text = _tripEvent.Predecessor.Location.PlatformString, Style = _labelSmallStyleForTripDetails };
    }

    /// <summary>A trip's detail: one row per event.</summary>
    public class TripDetailContentView : ContentView, ITripEventListener
    {
        public static Type TEMPLATE_TYPE = typeof(TripDetailContentView);

        public static TripDetailContentView CreateInstance(Trip trip, TripEventVisualizer.TripEventVisualizerParameters visualizerParameters) =>
            (TripDetailContentView)Activator.CreateInstance(TEMPLATE_TYPE, trip, visualizerParameters);

        protected Trip _trip;

        protected StackLayout _contentLayout;

        private readonly TripEventVisualizer.TripEventVisualizerParameters _visualizerParameters;

        public TripDetailContentView(Trip trip, TripEventVisualizer.TripEventVisualizerParameters visualizerParameters)
        {
            _trip = trip;
            _visualizerParameters = visualizerParameters;
            InitLayout();
        }

        protected virtual void InitLayout()
        {
            _contentLayout = new StackLayout();
            foreach (PartialTrip partialTrip in _trip.PartialTrips)
            {
                foreach (TripEvent tripEvent in partialTrip.Events)
                {
                    _contentLayout.Children.Add(TripEventVisualizer.CreateInstance(tripEvent, this, _visualizerParameters));
                }
            }
            Content = _contentLayout;
        }
    }

    /// <summary>The head of a trip's detail: the trip's overview, bound to its TripViewModel.</summary>
    public class TripDetailHeaderView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(TripDetailHeaderView);

        public static TripDetailHeaderView CreateInstance(Trip trip) => (TripDetailHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, trip);

        protected View _tripDetailOverviewView;

        private readonly Trip _trip;

        public TripDetailHeaderView(Trip trip)
        {
            _trip = trip;
            InitContent();
        }

        protected virtual void InitContent()
        {
            _tripDetailOverviewView = TripViewCustomiser.CreateInstance().GetMotLayout(_trip);
            _tripDetailOverviewView.BindingContext = TripViewModel.CreateInstance(_trip, null);
            Content = _tripDetailOverviewView;
        }
    }
}
