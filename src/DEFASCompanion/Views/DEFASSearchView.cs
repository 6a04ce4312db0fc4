/*
 * Draws a tappable Search label on the primary colour and runs a caller-supplied action on tap.
 * Instances come from CreateInstance, which builds whatever type TEMPLATE_TYPE holds, so every
 * header gets the same button type.
 */
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Xamarin.Forms;

namespace DEFASCompanion.Views
{
    public class DEFASSearchView : ContentView
    {
        /// <summary>
        /// Any type assigned here must derive from DEFASSearchView and have a public constructor
        /// taking one Action, or CreateInstance fails at runtime.
        /// </summary>
        public static System.Type TEMPLATE_TYPE = typeof(DEFASSearchView);

        private System.Action _tapAction;

        public static DEFASSearchView CreateInstance(System.Action tapAction)
        {
            return (DEFASSearchView) System.Activator.CreateInstance(TEMPLATE_TYPE, tapAction);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this colour is already set when
        /// Init applies it; the PrimaryColor resource must exist.
        /// </summary>
        protected Color _backroundColor = (Color)Application.Current.Resources["PrimaryColor"];
       
        public DEFASSearchView(System.Action tapAction)
        {
            _tapAction = tapAction;

            Init();
        }

        void Init()
        {
            VerticalOptions = LayoutOptions.Center;
            Padding = new Thickness(10, 4, 10, 4);

            BackgroundColor = _backroundColor;

            this.SetAutomationProperties(label: I18n.Get("Search"));

            Label searchViewLabel;
            searchViewLabel = new Label
            {
                Text = I18n.Get("Search"),
            };

            // LabelLargeStyle and ToolbarElementColor must be defined in the application
            // resources; the colour cast fails otherwise.
            searchViewLabel.Style = Application.Current.Resources["LabelLargeStyle"] as Style;
            searchViewLabel.TextColor = (Color)Application.Current.Resources["ToolbarElementColor"];
            searchViewLabel.FontAttributes = FontAttributes.Bold;
            searchViewLabel.VerticalOptions = LayoutOptions.Center;
            searchViewLabel.Margin = EvletroThickness.Thickness(12, 0, 12, 2);
            this.Content = searchViewLabel;

            var tapGestureRecognizer = new TapGestureRecognizer();
            // A null action is allowed; tapping then does nothing.
            tapGestureRecognizer.Tapped += (s, e) => {
                if (_tapAction != null)
                    _tapAction();
            };
            this.GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
