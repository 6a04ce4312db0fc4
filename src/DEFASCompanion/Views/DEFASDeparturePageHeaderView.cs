/*
 * Supplies the departure page header's search button, which opens the departure results only after
 * a departure point has been stored globally.
 */
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;

namespace DEFASCompanion.Views
{
	public class DEFASDeparturePageHeaderView : DeparturePageHeaderView
	{
		public DEFASDeparturePageHeaderView (DeparturePageHeaderView.DeparturePageType departurePageType, bool enableDepartureFilterLayout) : base (departurePageType, enableDepartureFilterLayout) {
		}

		protected override View GetSearchView()
        {
            DEFASSearchView searchView;
            // The callback does nothing until DeparturePoint is set. In Refresh mode ReInit runs
            // before the push, so the results page sees the reloaded stationboard config.
            searchView = DEFASSearchView.CreateInstance(() =>
            {
                if (GlobalDataManager.Instance.HasGlobalValue("DeparturePoint"))
                {
                    if (_departurePageType == DeparturePageType.Refresh)
                    {
                        this.ReInit(true); //reinit to reload the stationboard config.
                    }
                    Navigation.PushAsync(new DepartureResultPage(), false);
                }
            });

            // Places the button in grid row 1, column 1 with 8 units of right margin.
            searchView.Margin = EvletroThickness.Thickness(0, 0, 8, 0);
            searchView.SetValue(Grid.RowProperty, 1);
            searchView.SetValue(Grid.ColumnProperty, 1);
			searchView.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			searchView.SetAutomationProperties ("searchbutton", I18n.Get("Accessibility_SearchLabel"));

            return searchView;
        }
    }
}
