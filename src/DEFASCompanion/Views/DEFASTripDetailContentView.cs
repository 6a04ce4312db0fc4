using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Companion.Efa.Views.Trips;

namespace DEFASCompanion.Views
{
    /// <summary>
    /// This class represents the content of a trip in the trip details view
    /// Inherits from Com.Evletro.Companion.Efa.Views.Trips.TripDetailContentView
    /// Overrides:
    /// - InitLayout
    /// </summary>
    public class DEFASTripDetailContentView : TripDetailContentView
    {

        /// <summary>
        /// The trip content is dimmed when the trip is explanatory.
        /// </summary>
        public DEFASTripDetailContentView(Trip trip, TripEventVisualizer.TripEventVisualizerParameters visualizerParameters) : base(trip, visualizerParameters)
        {

        }

        /// <summary>
        /// Overriden to change the visibility based on the trip.IsExplanatoryTrip property.
        /// <seealso cref="Com.Evletro.Companion.Efa.Views.Trips.TripDetailContentView.InitLayout()"/>
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            // Runs after base.InitLayout because _contentLayout must already exist. Explanatory
            // trips are shown at 40% opacity; all other trips are fully opaque.
            _contentLayout.Opacity = _trip.IsExplanatoryTrip ? 0.4 : 1;
        }
    }
}
