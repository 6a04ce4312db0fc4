/*
 * Supplies origin and destination icons for a saved connection. When matching images exist, the
 * generic gastronomy and religion point icons are swapped for attribute-specific ones. Each getter
 * recomputes on every read from the connection's points and falls back to the inherited icon
 * source, following the same rule the map icon helper applies to names.
 */
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace DEFASCompanion.ViewModels
{
    /// <summary>
    /// Add IXRAVEX specific properties and methods to FavouriteConnectionViewModel, if existing.
    /// For example an icon.
    /// </summary>
    public class DEFASFavouriteConnectionViewModel : FavouriteConnectionViewModel
    {
        public DEFASFavouriteConnectionViewModel(FavouriteConnection conn, ViewModelListener listener)
                : base(conn, listener)
        {
            
        }


        public override ImageSource DestinationIconSource
        {
            get
            {
                // Only an exact poi_poigastro name is refined, using the amenity attribute. For
                // example, amenity bar yields poi_poigastro_bar when IconExists confirms it;
                // otherwise the code falls through to the base source.
                if (FavouriteConnection.Destination.IconName.Equals("poi_poigastro"))
                {
                    if (FavouriteConnection.Destination.Attributes.ContainsKey("amenity") &&
                        ImageHelper.IconExists("poi_poigastro_" + FavouriteConnection.Destination.Attributes["amenity"]))
                    {
                        return ImageHelper.GetImageSource("poi_poigastro_" + FavouriteConnection.Destination.Attributes["amenity"]);
                    }
                }
                else
               if (FavouriteConnection.Destination.IconName.Equals("poi_poireligion"))
                {
                    // The religion attribute is appended the same way; without that key or a
                    // matching image the base source is used.
                    if (FavouriteConnection.Destination.Attributes.ContainsKey("religion") &&
                        ImageHelper.IconExists("poi_poireligion_" + FavouriteConnection.Destination.Attributes["religion"]))
                    {
                        return ImageHelper.GetImageSource("poi_poireligion_" + FavouriteConnection.Destination.Attributes["religion"]);
                    }
                }
                return base.DestinationIconSource;
            }
        }

        public override ImageSource OriginIconSource
        {
            get
            {
                // Mirrors the destination logic for the origin point, so a change to one rule
                // needs the same change here to keep both ends consistent.
                if (FavouriteConnection.Origin.IconName.Equals("poi_poigastro"))
                {
                    if (FavouriteConnection.Origin.Attributes.ContainsKey("amenity") &&
                        ImageHelper.IconExists("poi_poigastro_" + FavouriteConnection.Origin.Attributes["amenity"]))
                    {
                        return ImageHelper.GetImageSource("poi_poigastro_" + FavouriteConnection.Origin.Attributes["amenity"]);
                    }
                }
                else
                if (FavouriteConnection.Origin.IconName.Equals("poi_poireligion"))
                {
                    if (FavouriteConnection.Origin.Attributes.ContainsKey("religion") &&
                        ImageHelper.IconExists("poi_poireligion_" + FavouriteConnection.Origin.Attributes["religion"]))
                    {
                        return ImageHelper.GetImageSource("poi_poireligion_" + FavouriteConnection.Origin.Attributes["religion"]);
                    }
                }

                return base.OriginIconSource;
            }
        }
    }
}
