using Com.Evletro.Common.Efa.Basic;
using Xamarin.Forms;
using Com.Evletro.Companion.Efa.Views.Trips;

namespace DEFASCompanion.Views
{
	/// <summary>
	/// This class holds the header of the TripDetailsView. contains trip specific details. 
	/// </summary>
	public class DEFASTripDetailHeaderView : TripDetailHeaderView
	{
		public DEFASTripDetailHeaderView(Trip trip) : base(trip) { }

		/// <summary>
		/// Overriden to bind the opacity of the overview to the trip's impossibility
		/// </summary>
		/// <seealso cref="Com.Evletro.Companion.Efa.Views.Trips.TripDetailHeaderView.InitContent()"/>
		protected override void InitContent()
		{
			base.InitContent();

            // Depends on the base having created _tripDetailOverviewView and set a binding context
            // that exposes OpacityBasedOnTripImpossible. Otherwise the binding silently has no
            // effect.
            _tripDetailOverviewView.SetBinding(OpacityProperty, "OpacityBasedOnTripImpossible");
		}

	}

}
