/*
 * Backs a compiled XAML resource dictionary whose constructor loads the entries declared in its
 * paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Effects;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.Views;

namespace Com.Evletro.FentaDex.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Styles_XF : ResourceDictionary
    {
        public Styles_XF()
        {
            // Loads the dictionary's XAML-declared resources; without this call the dictionary
            // stays empty.
            InitializeComponent();
        }

    }
}
