/*
 * Builds a one-line description for a vehicle entry from its product, line and direction.
 */
using Com.Evletro.Common.Efa.Basic;

namespace DEFASCompanion.ViewModels
{
    public class DEFASVelocViewModel : Com.Evletro.Companion.ViewModels.Point.VelocViewModel
    {

        public DEFASVelocViewModel(Veloc veloc) : base(veloc) { }

        public override string Description
        {
            get {
                if (Veloc == null)
                    return "";

                string res = "";
                if (!string.IsNullOrEmpty(Veloc.LineText))
                {
                    if (!string.IsNullOrEmpty(Veloc.ProductIdentifier)
                            && (!Veloc.LineText.Contains(Veloc.ProductIdentifier)))
                    {
                        res = res + Veloc.ProductIdentifier + " " + Veloc.LineText;
                    }
                    else
                    {
                        res += Veloc.LineText;
                    }
                }

                if (!string.IsNullOrEmpty(Veloc.Direction))
                {
                    res = res + " - " + Veloc.Direction;
                }

                return res;
            }
        }

    }
}
