/*
 * Supplies the trip page header's search button, which calls InvokeSearchClicked on each tap.
 */
using Xamarin.Forms;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;


namespace DEFASCompanion.Views
{
	public class DEFASTripPageHeaderView : Com.Evletro.Companion.Views.TripPageHeaderView
    {
        public DEFASTripPageHeaderView (Com.Evletro.Companion.Views.TripPageHeaderView.TripPageType tripPageType) : base (tripPageType) { }

        protected override View GetSearchView()
        {
            DEFASSearchView searchView;
            searchView = DEFASSearchView.CreateInstance(() =>
            {
                InvokeSearchClicked();

            });

            // Uses the same grid cell as the departure header's button, but without its right
            // margin.
            searchView.SetValue(Grid.RowProperty, 1);
            searchView.SetValue(Grid.ColumnProperty, 1);
			searchView.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			searchView.SetAutomationProperties ("searchbutton", I18n.Get("Accessibility_SearchLabel"));
            return searchView;
        }
	}
}
