/*
 * Adjusts how a departure row shows its platform: grey text in parentheses, or red when the
 * departure's generic attributes flag a platform change. It also supplies fixed image names for
 * the date-change and realtime hint icons. The hint icon is chosen from the cancel state and then
 * kept in the inherited cached field.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Companion.ViewModels.Departures;
using Xamarin.Forms;

namespace DEFASCompanion.ViewModels
{
    public class DEFASDepartureViewModel : DepartureViewModel
    {
        public DEFASDepartureViewModel(DepartureViewType viewType, Departure dep) : base(viewType, dep)
        {
        }

        public override Color PlatformLabelTextColor
        {
            get
            {
                Color platformLabelTextColor = Color.FromHex("#ff888888");
                // Red needs both a platformChange key and the value changed somewhere among the
                // attributes; a null or empty dictionary keeps the default grey.
                if (Departure.GenericAttributes != null && Departure.GenericAttributes.Count > 0 && Departure.GenericAttributes.ContainsKey("platformChange") && Departure.GenericAttributes.ContainsValue("changed"))
                {
                    platformLabelTextColor = Color.Red;
                }
                return platformLabelTextColor;
            }
        }

        public override ImageSource DifferentDateImageSource
        {
            get
            {
                return Com.Evletro.Common.Util.Helpers.ImageHelper.GetImageSource("datetime_change");
            }
        }

        public override string PlatformText
        {
            get
            {
                // A platform of 3 becomes (3); a missing departure or an empty platform gives an
                // empty string, so no brackets appear.
                return Departure == null || string.IsNullOrEmpty(Departure.Platform)
                    ? "" : $"({Departure.Platform})";
            }
        }

        public override ImageSource RealtimeHintImageSource
        {
            get
            {
                // Built only on the first read; later reads return the stored source without
                // checking IsCanceled again.
                if (_realtimeHintImageSource == null)
                {
                    string imageName = "";
                    if (Departure.IsCanceled)
                    {
                        imageName = "notify_normal";
                    }
                    else
                    {
                        imageName = "notify";
                    }
                    _realtimeHintImageSource = Com.Evletro.Common.Util.Helpers.ImageHelper.GetImageSource(imageName);

                }
                return _realtimeHintImageSource;
            }
        }
    }
}
