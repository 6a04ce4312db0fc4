using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Companion.Efa.Views.Trips;


namespace DEFASCompanion.Views
{
    /// <summary>
    /// Trip event row with its own day-change icon, note rules and red platform text for a changed
    /// platform.
    /// </summary>
    public class DEFASTripEventVisualizer : TripEventVisualizer
    {
        public DEFASTripEventVisualizer(TripEvent tripEvent, ITripEventListener tripEventListener, TripEventVisualizerParameters parameters) : base(tripEvent, tripEventListener, parameters)
        {
        }

        /// <summary>
        /// Overriden for ixravex specific content for displaying the daychange of next day trips. 
        /// </summary>
        /// <returns>Day change arrow imagesource</returns>
        /// <seealso cref="Com.Evletro.Companion.Efa.Views.Trips.TripEventVisualizer.GetDayChangeImageSource()"/>
        protected override ImageSource GetDayChangeImageSource()
        {
            return ImageHelper.GetImageSource("datetime_change");
        }

        /// <summary>
        /// Overriden for supporting new note indicator icons. Since first notes display logic is been changed by EFA the note indicator icons are retained with an adjustment in logic.
        /// Expected behavior, Always display the first note. For multiple notes with more than one note with high priority only show the first one+(number of more notes) eg: notes(2). The multiple notes alert icons varies accroding to the priority.
        /// </summary>
        /// <returns>The note indicator view.</returns>
        /// <seealso cref="Com.Evletro.Companion.Efa.Views.Trips.TripEventVisualizer.GetNoteIndicatorView()"/>
        protected override Grid GetNoteIndicatorView()
        {
            //Get the max priority from notes
            int maxPriority = -1;

            foreach (Note note in _tripEvent.Notes)
            {
                int notePriority = Note.GetPriorityLevel(note.Priority);
                if (notePriority > maxPriority)
                {
                    maxPriority = notePriority;
                }
            }

            //display notes icon label if the max priority is greater than Low
            if (maxPriority > 1)
            {
                return base.GetNoteIndicatorView();
            }

            // Else return a empty grid.
            return new Grid();
        }

        /// <summary>
        /// Gets the display status of the notes indicator layout
        /// show the first note if the case is
        /// single note: always show
        /// multiple notes: Check the number of notes with more priority than Low. if that number is
        /// a) zero : then show the first Low priority note eg: notes(1) -> Low priority
        /// b) tne: then show this note. -> high priority
        /// c) greater than one: dont show the low priority alert
        /// </summary>
        /// <returns>true or false.</returns>
        /// <seealso cref="Com.Evletro.Companion.Efa.Views.Trips.TripEventVisualizer.ShowNoteText()"/>
        protected override bool ShowNoteText()
        {
            // With no note list there is no text to show.
            if (_tripEvent.Notes == null)
            {
                return false;
            }

            //Get number of notes with priority more than LOW
            int notesWithMorePriorityThanLow = 0;
            foreach (var note in _tripEvent.Notes)
            {
                if (Note.GetPriorityLevel(note.Priority) > 1)
                {
                    notesWithMorePriorityThanLow++;
                }
            }

            // Text is shown while at most one note is above level 1; with two or more such notes it
            // is not.
            if (notesWithMorePriorityThanLow <= 1)
            {
                return true;
            }

            return false;
        }

        protected override Label GetPlatformLabel()
        {

            var label = new Label
            {
                Style = _labelSmallStyleForTripDetails,
                TextColor = getPlatformTextColor()
            };

            // The location's platform string stays the accessibility value even when it is empty
            // and the label has no text.
            label.SetAutomationProperties("ContentView.Label.Platform");

            if (!string.IsNullOrEmpty(_tripEvent.Location.PlatformString))
            {
                // For example, platform "3" is shown as "(3)".
                label.Text = "(" + _tripEvent.Location.PlatformString + ")";
            }

            label.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);

            label.SetAutomationProperties("TripEventVisualizer.Wrapper.StartWalk", _tripEvent.Location.PlatformString);

            return label;
        }

        protected override Label GetPlatformPredecessorLabel()
        {

            var label = new Label
            {
                Style = _labelSmallStyleForTripDetails,
                TextColor = getPlatformPredecessorTextColor()
            };

            label.SetAutomationProperties("ContentView.Label.Platform");

            if (!string.IsNullOrEmpty(_tripEvent.Predecessor.Location.PlatformString))
            {
                label.Text = "(" + _tripEvent.Predecessor.Location.PlatformString + ")";
            }

            return label;
        }

        private Color getPlatformPredecessorTextColor()
        {
            Dictionary<string, string> attributes = _tripEvent.Predecessor.Location.Attributes;

            // Red only when the attribute value is exactly "changed". A missing attribute map or
            // key falls back to the theme colour.
            if (attributes != null && attributes.ContainsKey("platformChange") && attributes["platformChange"].Equals("changed"))
            {
                return Color.Red;
            }
            return (Color)Application.Current.Resources["TripDetailPrimaryTextColor"];
        }

        /// <summary>
        /// Virtual so variants can recolour the arrival platform; the predecessor colour is not
        /// overridable.
        /// </summary>
        protected virtual Color getPlatformTextColor()
        {
            Dictionary<string, string> attributes = _tripEvent.Location.Attributes;

            if (attributes != null && attributes.ContainsKey("platformChange") && attributes["platformChange"].Equals("changed"))
            {
                return Color.Red;
            }
            return (Color)Application.Current.Resources["TripDetailPrimaryTextColor"];
        }

    }
}
