/*
 * Builds the transport-mode strip for one trip row in a wrapping horizontal layout. Each shown leg
 * gets a line icon, short line text or both, separated by > labels. Legs are filtered by their
 * mode code, and first and last legs are treated a little differently.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views;
using System.Linq;
using Xamarin.Forms;

namespace DEFASCompanion.Views
{
	/// <summary>
	/// This basically holds the overall layout/ customiszation for the upper view in the TripView (one connection)
	/// Inherits from Com.Evletro.Companion.Efa.Views.TripViewCustomiser
	/// Overrides: 
	/// GetMotLayout (shows the changed mode of transports)
	/// </summary>
	public class DEFASTripViewCustomizer : TripViewCustomiser
	{
		public DEFASTripViewCustomizer() { }

		/// <summary>
		/// Overriden for customizing motlayout without farelevels
		/// </summary>
		/// <seealso cref="Com.Evletro.Companion.Efa.Views.TripViewCustomiser.GetMotLayout"/>
		public override Layout<View> GetMotLayout (Trip trip, bool addMarginToITIcons = false) {
			WrapLayout motLayout;
			StackLayout partialTripLayout = null;
			Image motImage = null;
			Label motDescription = null;
			Label seperatorLabel;

			// Trips with 4 or more legs use half the leg count as spacing, so 5 legs give 2;
			// shorter trips use 6.
			motLayout = new WrapLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalSpacing = trip.PartialTripCount >= 4 ? trip.PartialTripCount / 2 : 6
			};

			for (int i = 0; i < trip.PartialTripCount; i++)
			{
				PartialTrip partialTrip = trip.PartialTrips[i];
				if (partialTrip.IsArtificialInterchange)
				{
					continue;
				}

				// A leg whose preceding leg has mode code 97 is skipped entirely, even if that
				// preceding leg was an artificial interchange.
				if (i == 0 || trip.PartialTrips[i - 1].Line.MotTypeOrCode != 97)
				{
					int lowestExcludedMot = 99;

					// Codes 96 to 98 never get an icon. Code 99 gets one only on the first or last
					// leg, because the bound there is 98.
					if (i == 0 || i == trip.PartialTripCount -1)
					{
						lowestExcludedMot = 98;
					}

					partialTripLayout = new StackLayout();
					partialTripLayout.Orientation = StackOrientation.Horizontal;
					// The separator goes in only when a shown leg is already in the row, so the
					// first icon has none before it.
					if (partialTrip.Line.MotTypeOrCode < 96 || partialTrip.Line.MotTypeOrCode > lowestExcludedMot)
					{
						if (motLayout.Children.OfType<StackLayout>().Any(layout => layout.Children.Count > 0))
						{
							seperatorLabel = new Label { Text = ">" };
							seperatorLabel.Style = Application.Current.Resources["LabelSmallStyle"] as Style;
							seperatorLabel.VerticalOptions = LayoutOptions.Center;

							motLayout.Children.Add(seperatorLabel);
						}

						motImage = new Image
						{
							Source = ImageHelper.GetLineImageSource(partialTrip.Line.Number, partialTrip.Line.Net, partialTrip.Line.MotTypeOrCode, partialTrip.Line.Branch),
							HeightRequest = 20,
							WidthRequest = 20
						};
						motImage.SetAutomationProperties("TripView.View.MotLayout.Image.Mot");
						partialTripLayout.Children.Add(motImage);
					}

					// Only codes below 96 get text, so a leg with code 99 or higher shows just its
					// icon.
					if (partialTrip.Line.MotTypeOrCode < 96)
					{
						string motText = "";
                        if (partialTrip.Line.Number != null) {
                             // With a maximum of 4, S123X becomes S123, while a number shorter
                             // than the maximum stays whole; a null number leaves empty text.
                             motText = partialTrip.Line.Number.Length < AppConfig.Instance.TripView_MaxMotDescriptionLength ? partialTrip.Line.Number : partialTrip.Line.Number.Substring(0, AppConfig.Instance.TripView_MaxMotDescriptionLength);
                        }
						motDescription = new Label
						{
							Text = motText,
							Style = Application.Current.Resources["LabelMediumStyle"] as Style,
							VerticalOptions = LayoutOptions.Center,
							Margin = EvletroThickness.Thickness(4, 0, 0, 0)
						};
						motDescription.SetAutomationProperties("TripView.View.MotLayout.Label.Mot");
						partialTripLayout.Children.Add(motDescription);
					}

					// The leg layout is added even when empty, which is why the separator check
					// looks for a non-empty one.
					motLayout.Children.Add (partialTripLayout);
				}

			}
            return motLayout;
        }

	}

}
