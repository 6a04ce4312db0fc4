/*
 * Checks that one point gets the same icon name as a search result, as a favourite and on the map.
 * The shared points show both outcomes. Bar and Church combine their IconName with an attribute
 * value, while Cafe and Temple are expected to keep their IconName. Further tests cover favourite
 * connections, map icon sizes and vehicle descriptions.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Maps.Basic;
using Com.Evletro.Companion.ViewModels.Point;
using DEFASCompanion.Util;
using Com.Evletro.Companion.ViewModels.Trips;
using Xunit;

namespace FentaDex.Tests
{
    public class PointTests : AppTest
    {
        /// <summary>
        /// "Attributes = { ... }" fills the dictionary the Odv already holds rather than assigning
        /// a new one, so Attributes must not be null after construction. These points are static
        /// and shared by every test in the class, so no test may change them.
        /// </summary>
        private static readonly Odv Bar = new Odv { IconName = "poi_poigastro", Attributes = { ["amenity"] = "bar" } };
        private static readonly Odv Church = new Odv { IconName = "poi_poireligion", Attributes = { ["religion"] = "christian" } };
        private static readonly Odv Cafe = new Odv { IconName = "poi_poigastro", Attributes = { ["amenity"] = "cafe" } };
        /// <summary>
        /// Temple has no attributes at all, so it can only keep its own icon.
        /// </summary>
        private static readonly Odv Temple = new Odv { IconName = "poi_poireligion" };

        /// <summary>The icons a point gets as a search result, a favourite and on the map.</summary>
        private static string[] Icons(Odv point)
        {
            // Each view model is created empty and the point is set afterwards, so the icon must
            // be worked out when the property is set, not in the factory.
            OdvViewModel result = OdvViewModel.CreateInstance();
            result.Odv = point;
            FavouriteOdvViewModel favourite = FavouriteOdvViewModel.CreateInstance();
            favourite.FavouriteOdv = point;
            string mapIcon = CompanionMapIconHelper.CreateInstance().IconNameForOdv(point, Xamarin.Forms.DependencyService.Get<IImageHelperUtils>());
            return new[] { Icon(result.IconSource), Icon(favourite.IconSource), mapIcon };
        }

        [Fact]
        public void PointsTakeTheIconOfTheirAmenityOrReligion()
        {
            // Worked example: IconName "poi_poigastro" with amenity "bar" gives
            // "poi_poigastro_bar" on all three paths.
            Assert.Equal(new[] { "poi_poigastro_bar", "poi_poigastro_bar", "poi_poigastro_bar" }, Icons(Bar));
            Assert.Equal(new[] { "poi_poireligion_christian", "poi_poireligion_christian", "poi_poireligion_christian" }, Icons(Church));
        }

        [Fact]
        public void PointsFallBackToTheirOwnIconWithoutAShippedAttributeIcon()
        {
            // Cafe has an amenity, yet the test expects the plain "poi_poigastro". By the test's
            // name, there is no shipped icon for "cafe", so the point falls back to its IconName.
            Assert.Equal(new[] { "poi_poigastro", "poi_poigastro", "poi_poigastro" }, Icons(Cafe));
            Assert.Equal(new[] { "poi_poireligion", "poi_poireligion", "poi_poireligion" }, Icons(Temple));
        }

        [Fact]
        public void FavouriteConnectionsChooseOriginAndDestinationIconsTheSameWay()
        {
            // Origin and destination are expected to follow the same rule as single points, both
            // in the combined case and in the fallback case.
            FavouriteConnectionViewModel connection = FavouriteConnectionViewModel.CreateInstance(new FavouriteConnection { Origin = Bar, Destination = Church }, null);
            Assert.Equal("poi_poigastro_bar", Icon(connection.OriginIconSource));
            Assert.Equal("poi_poireligion_christian", Icon(connection.DestinationIconSource));

            connection = FavouriteConnectionViewModel.CreateInstance(new FavouriteConnection { Origin = Temple, Destination = Cafe }, null);
            Assert.Equal("poi_poireligion", Icon(connection.OriginIconSource));
            Assert.Equal("poi_poigastro", Icon(connection.DestinationIconSource));
        }

        [Fact]
        public void MapIconsEndingInBarOrPubAreSmaller()
        {
            // The factory is expected to return the DEFAS helper. Names ending in bar or pub give
            // 18x18, any other name, null included, gives 20x20.
            CompanionMapIconHelper helper = Assert.IsType<DEFASMapIconHelper>(CompanionMapIconHelper.CreateInstance());
            Assert.Equal(new Size(18, 18), helper.SizeForIcon("poi_poigastro_bar"));
            Assert.Equal(new Size(18, 18), helper.SizeForIcon("poi_poigastro_pub"));
            Assert.Equal(new Size(20, 20), helper.SizeForIcon("poi_poireligion_christian"));
            Assert.Equal(new Size(20, 20), helper.SizeForIcon(null));
        }

        [Fact]
        public void VehiclesAreDescribedByProductLineAndDirection()
        {
            Assert.Equal("Bus 12 - Centre", VelocViewModel.CreateInstance(new Veloc { ProductIdentifier = "Bus", LineText = "12", Direction = "Centre" }).Description);
            // LineText "Tram 4" already starts with the product, and the expected description does
            // not repeat "Tram".
            Assert.Equal("Tram 4 - Harbour", VelocViewModel.CreateInstance(new Veloc { ProductIdentifier = "Tram", LineText = "Tram 4", Direction = "Harbour" }).Description);
        }
    }
}
