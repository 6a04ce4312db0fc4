/*
 * Search button variant built from the same tap-action constructor, reading PrimaryColor into the
 * background colour field.
 */
using Xamarin.Forms;

namespace DEFASCompanion.Views
{
    public class IXRAVEXSearchView : DEFASSearchView
    {
        public IXRAVEXSearchView(System.Action tapAction) : base(tapAction)
        {
            _backroundColor = (Color)Application.Current.Resources["PrimaryColor"];
        }
    }
}
