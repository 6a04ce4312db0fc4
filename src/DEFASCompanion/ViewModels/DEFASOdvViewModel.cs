/*
 * Provides a point's icon using the same attribute-based refinement of gastronomy and religion
 * icons as the favourite point and map icon code, with the inherited icon as fallback.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.ViewModels.Point;
using Xamarin.Forms;

namespace DEFASCompanion.ViewModels
{
    /// <summary>
    /// Add IXRAVEX specific properties and methods to OdvViewModel, if existing.
    /// For example an icon.
    /// </summary>
    public class DEFASOdvViewModel : OdvViewModel
    {
        public DEFASOdvViewModel()
        {

        }


        public override ImageSource IconSource
        {

            get
            {
                // The specific image is used only when the matching attribute key exists and
                // IconExists finds the combined name. Any other case, including other icon names,
                // reaches the base getter.
                if (Odv.IconName.Equals("poi_poigastro"))
                {
                    if (Odv.Attributes.ContainsKey("amenity") &&
                        ImageHelper.IconExists("poi_poigastro_" + Odv.Attributes["amenity"]))
                    {
                        return ImageHelper.GetImageSource("poi_poigastro_" + Odv.Attributes["amenity"]);
                    }
                }
                else
                if (Odv.IconName.Equals("poi_poireligion"))
                {
                    if (Odv.Attributes.ContainsKey("religion") &&
                        ImageHelper.IconExists("poi_poireligion_" + Odv.Attributes["religion"]))
                    {
                        return ImageHelper.GetImageSource("poi_poireligion_" + Odv.Attributes["religion"]);
                    }
                }
                return base.IconSource;
            }

        }
    }
}
