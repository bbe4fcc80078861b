/*
 * Caption for the hole collection that shows ordinary and "imagine" holes as separate counts, with
 * the error count appended when the collection is invalid.
 */
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;

namespace Geolog.ViewModels.ViewNavigator
{
    public sealed class HoleCollectionInfoAdapterVM : CollectionBaseInfoAdapterVM
    {
        public override string Caption
        {
            get
            {
                var hcvm = _collectionVM as HoleCollectionVM;
                
                // This check comes before the design-mode check, so with no hole collection bound
                // even the designer shows the placeholder text.
                if (hcvm == null) return "[модель вида коллекции не задана!]";
                if (Geolog.Helpers.CommonHelpers.IsInDesignMode) return "(-1)";

                if (!_showCount || (hcvm.Count == 0)) return string.Empty;     
        
                var notImagineCount = hcvm.NotImagineItems.Count();
                var imagineCount = hcvm.ImagineItems.Count();

                var notImagTxt = notImagineCount != 0
                                     ? notImagineCount.ToString()
                                     : string.Empty;
                var  imagTxt = imagineCount != 0
                                    ? imagineCount.ToString()
                                    : string.Empty;
                // Example: 3 ordinary and 2 imagine holes gives "3+2ф". Only 2 imagine gives
                // "+2ф". Only 3 ordinary gives "3".
                var msg = string.Empty;

                if (notImagTxt != string.Empty)
                    msg += notImagTxt;
               
                if (imagTxt != string.Empty)
                    msg = msg + "+" + imagTxt + "ф";

                // With 4 errors the first example becomes "(3+2ф/4)".
                return  hcvm.Isvalid
                        ? string.Format("({0})", msg)
                        : string.Format("({0}/{1})", msg, hcvm.ErrorCount);

            }
        }    
    }
}
