using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace DEFASCompanion.ViewModels
{
    /// <summary>
    /// This class initalize the trip view model for DEFAS/IXRAVEX
    /// </summary>
    public class DEFASTripViewModel : TripViewModel
    {
        public DEFASTripViewModel() : base() { }

        /// <summary>
        /// Also sets Trip and ViewModelListener directly after the base constructor.
        /// </summary>
        public DEFASTripViewModel(Trip trip, ViewModelListener listener) : base(trip, listener)
        {
            Trip = trip;

            ViewModelListener = listener;
        }

        public override ImageSource DifferentDateImageSource
        {
            get
            {
                return ImageHelper.GetImageSource("datetime_change");
            }
        }

        /// <summary>
        /// Overriden for displaying specific notification icons for the trips in trip view and favourite trips. 
        /// This icon is based on whether the trip is explanatory trip or not or any notes are any reports or not.
        /// </summary>
        /// <seealso cref="Com.Evletro.Companion.ViewModels.Trips.TripViewModel.NotifyPriorityImageSource"/>
        public override ImageSource NotifyPriorityImageSource
        {
            get
            {
                // With no trip, or with no reports, notes or explanatory flag, the result is an
                // empty source, so no icon shows.
                if (Trip == null || (!Trip.HasReports() && !Trip.HasNotes() && !Trip.IsExplanatoryTrip))
                {
                    return "";
                }

                // Explanatory trips always take the highest icon, whatever their notes say.
                var imageName = Trip.IsExplanatoryTrip
                    ? "notify_veryhigh"
                    : Note.GetNoteIndicatorIconPath(Trip.AllNotes);

                // Falls back to plain "notify" when the icon chosen from the notes does not exist.
                if (ImageHelper.IconExists(imageName))
                {
                    return ImageHelper.GetImageSource(imageName);
                }

                return ImageHelper.GetImageSource("notify");
            }
        }
    }
}
