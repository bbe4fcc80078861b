/*
 * Generic list-editing steps for view models. A new item is created, placed right after the single
 * selected item (or at the end when nothing is selected), and then selected. Deletion asks the
 * user once and then removes every selected item.
 */
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers;
using Geolog.Properties;

namespace Geolog.ViewModels.Helpers
{
	internal static class AddItemToCollectionHelper
	{
        public static void AddItem< T > ( T newItem , IList< T > collection , T currentSelection ) where T : class
        {
            if ( currentSelection == null )
			{
				collection.Add( newItem );
			}
			else
			{
				// If currentSelection is not in the list, IndexOf returns -1 and the item goes to
				// index 0; with the selection at index 2, the new item goes to index 3.
				collection.Insert( collection.IndexOf( currentSelection ) + 1 , newItem );
			}
        }

        public static void AddItemExecute< T > ( IList< T > collection , SelectionTrackData< T > selection ) where T : class , new()
        {
            T newMeas = new T();
			AddItem( newMeas , collection , selection.SingleSelected );
			selection.SelectItem( newMeas );
        }

        public static void DeleteItemExecute< T > ( IList< T > collection , SelectionTrackData< T > selection ) where T : class
        {
            if ( MsgSender.Question( Resources.DeleteSelectedMeasurement_Question ) )
			{
				// The selection is copied to an array before removals begin, so the loop does not
				// enumerate Selected while the collection changes.
				foreach ( T meas in selection.Selected.ToArray( ) )
				{
					collection.Remove( meas );
				}
			}
        }

        public static bool DeleteItemCanExecute< T > ( SelectionTrackData< T > selection ) where T : class
        {
            return selection.HasSelection;
        }
	}
}
