/*
 * Picks map icon names and sizes for points. When a point's attributes name a variant and that
 * image exists, two generic point-of-interest icons are refined into specific ones; otherwise the
 * inherited lookup decides. The size rule works on the icon name alone.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Maps.Basic;

namespace DEFASCompanion.Util
{
    public class DEFASMapIconHelper : CompanionMapIconHelper
    {

        /// <summary>
        /// For a point with icon poi_poigastro and amenity cafe, the candidate poi_poigastro_cafe
        /// is returned only if IconExists finds it. A missing attribute or image falls through to
        /// the base result.
        /// </summary>
        public override string IconNameForOdv(Odv odv, IImageHelperUtils imageUtils)
        {
            if (odv.IconName.Equals("poi_poigastro"))
            {
                if (odv.Attributes.ContainsKey("amenity") &&
                    imageUtils.IconExists("poi_poigastro_" + odv.Attributes["amenity"]))
                {
                    return "poi_poigastro_" + odv.Attributes["amenity"];
                }
            }
            else
            if (odv.IconName.Equals("poi_poireligion"))
            {
                if (odv.Attributes.ContainsKey("religion") &&
                    imageUtils.IconExists("poi_poireligion_" + odv.Attributes["religion"]))
                {
                    return "poi_poireligion_" + odv.Attributes["religion"];
                }
            }
            return base.IconNameForOdv(odv, imageUtils);
        }

        public override Size SizeForIcon(string iconName)
        {
            // Names ending in bar or pub, such as poi_poigastro_pub, get 18 by 18; every other
            // name, null included, gets 20 by 20.
            if (iconName != null && (iconName.EndsWith("bar") || iconName.EndsWith("pub")))
            {
                return new Size(18, 18);
            }

            return new Size(20, 20);
        }

    }
}
