/*
 * Gives a saved point its icon. When an attribute-specific image exists it replaces the generic
 * gastronomy or religion point icon; otherwise the inherited icon source is used.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.ViewModels.Point;
using Xamarin.Forms;

namespace DEFASCompanion.ViewModels
{
    /// <summary>
    /// Add IXRAVEX specific properties and methods to FavouriteOdv, if existing.
    /// For example an icon.
    /// </summary>
    public class DEFASFavouriteOdvViewModel : FavouriteOdvViewModel
    {
        public DEFASFavouriteOdvViewModel()
        {

        }


        public override ImageSource IconSource
        {

            get
            {
                // For example, religion christian on a poi_poireligion point asks for
                // poi_poireligion_christian. The lookup repeats on every read, with no caching.
                if (FavouriteOdv.IconName.Equals("poi_poigastro"))
                {
                    if (FavouriteOdv.Attributes.ContainsKey("amenity") &&
                        ImageHelper.IconExists("poi_poigastro_" + FavouriteOdv.Attributes["amenity"]))
                    {
                        return ImageHelper.GetImageSource("poi_poigastro_" + FavouriteOdv.Attributes["amenity"]);
                    }
                }
                else
                if (FavouriteOdv.IconName.Equals("poi_poireligion"))
                {
                    if (FavouriteOdv.Attributes.ContainsKey("religion") &&
                        ImageHelper.IconExists("poi_poireligion_" + FavouriteOdv.Attributes["religion"]))
                    {
                        return ImageHelper.GetImageSource("poi_poireligion_" + FavouriteOdv.Attributes["religion"]);
                    }
                }
                return base.IconSource;
            }

        }
    }
}
