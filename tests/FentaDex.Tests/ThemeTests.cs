/*
 * Checks that the App holds the theme's colours and label styles, and that its styles and effects
 * reach views once they sit in the App's main page.
 */
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Effects;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;
using Xunit;

namespace FentaDex.Tests
{
    public class ThemeTests : AppTest
    {
        [Fact]
        public void AppHoldsTheThemeAndItsStylesReachTheViewsPlacedInIt()
        {
            Assert.Equal(Color.FromHex("#0089A5"), App.Resources["PrimaryColor"]);
            Assert.IsType<Color>(App.Resources["ToolbarElementColor"]);
            Assert.IsType<Color>(App.Resources["TripDetailPrimaryTextColor"]);
            foreach (string key in new[] { "LabelSmallStyle", "LabelMediumStyle", "LabelLargeStyle" })
            {
                Assert.Equal(typeof(Label), ((Style)App.Resources[key]).TargetType);
            }

            var toggle = new Switch();
            var entry = new Entry();
            var list = new ListView();
            var evletroList = new EvletroListView();
            var selected = new OdvInputView { Style = (Style)App.Resources["OdvInputViewSelected"] };
            var unselected = new OdvInputView { Style = (Style)App.Resources["OdvInputViewUnselected"] };
            App.MainPage = new ContentPage { Content = new StackLayout { Children = { toggle, entry, list, evletroList, selected, unselected } } };

            Assert.True(SwitchEffect.GetIsEnabled(toggle));
            Assert.Equal(Color.FromHex("#BB1A2E"), SwitchEffect.GetThumbColorActive(toggle));
            Assert.True(EntryEffect.GetIsEnabled(entry));
            Assert.True(EntryEffect.GetHasClearTextIcon(entry));
            Assert.True(ListViewEffect.GetIsEnabled(list));
            Assert.True(ListViewEffect.GetIsEnabled(evletroList));
            foreach (OdvInputView input in new[] { selected, unselected })
            {
                // The selected and the unselected style are both expected to give the same input
                // background and a text colour equal to "ToolbarElementColor".
                Assert.Equal(Color.FromHex("#4cadc0"), input.InputBackgroundColor);
                Assert.Equal(App.Resources["ToolbarElementColor"], input.TextColor);
            }
        }
    }
}
