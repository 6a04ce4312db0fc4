// Stand-in for the app framework's timetable data (assembly Evletro.Common): what the timetable
// server answers, with the members the variant reads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Evletro.Common.Efa.Basic
{
    public class Odv
    {
        public string Name { get; set; }
        public string IconName { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
    }

    public class Departure
    {
        public string Platform { get; set; }
        public bool IsCanceled { get; set; }
        public Dictionary<string, string> GenericAttributes { get; set; }
    }

    public class Veloc
    {
        public string LineText { get; set; }
        public string ProductIdentifier { get; set; }
        public string Direction { get; set; }
    }

    public class Trip
    {
        public List<PartialTrip> PartialTrips { get; set; } = new List<PartialTrip>();
        public int PartialTripCount => PartialTrips.Count;
        public bool IsExplanatoryTrip { get; set; }
        public bool IsImpossible { get; set; }
        public List<string> Reports { get; set; } = new List<string>();

        public bool HasReports() => Reports.Count > 0;
        public bool HasNotes() => AllNotes.Count > 0;

        /// <summary>The notes of all the trip's events.</summary>
        public List<Note> AllNotes => PartialTrips.SelectMany(p => p.Events).SelectMany(e => e.Notes).ToList();
    }

    public class PartialTrip
    {
        public Line Line { get; set; }
        public bool IsArtificialInterchange { get; set; }
        public List<TripEvent> Events { get; set; } = new List<TripEvent>();
    }

    public class Line
    {
        public string Number { get; set; }
        public string Net { get; set; }
        public string Branch { get; set; }
        public int MotTypeOrCode { get; set; }
    }

    public class TripEvent
    {
        public Location Location { get; set; }
        public List<Note> Notes { get; set; } = new List<Note>();

        /// <summary>At an interchange, the arrival event of the leg before.</summary>
        public TripEvent Predecessor { get; set; }
        public bool IsDayChange { get; set; }
    }

    public class Location
    {
        public string PlatformString { get; set; }
        public Dictionary<string, string> Attributes { get; set; }
    }

    public class Note
    {
        private static readonly string[] PriorityWords = { "veryLow", "low", "normal", "high", "veryHigh" };

        public string Text { get; set; }

        /// <summary>EFA's word: veryLow, low, normal, high or veryHigh.</summary>
        public string Priority { get; set; }

        /// <summary>0 for veryLow up to 4 for veryHigh; -1 for an unknown word.</summary>
        public static int GetPriorityLevel(string priority) => Array.IndexOf(PriorityWords, priority);

        /// <summary>"notify_" and the highest priority's word in lower case, such as "notify_veryhigh".</summary>
        public static string GetNoteIndicatorIconPath(IEnumerable<Note> notes) =>
            "notify_" + notes.OrderByDescending(n => GetPriorityLevel(n.Priority)).FirstOrDefault()?.Priority?.ToLowerInvariant();
    }
}

namespace Com.Evletro.Common.Profile
{
    public class FavouriteConnection
    {
        public Efa.Basic.Odv Origin { get; set; }
        public Efa.Basic.Odv Destination { get; set; }
    }
}

namespace Com.Evletro.Common.ViewModels
{
    /// <summary>What a view model tells its screen; the variant only hands it on.</summary>
    public interface ViewModelListener
    {
    }
}
