/*
 * Reorders ListView rows, int lists and pigeon collections in a chosen direction. Each sort
 * multiplies a comparison result by the numeric value of SortType, so that value sets the
 * direction, and SortType.None returns before anything is sorted. ListView sorting copies the rows
 * into lvItem snapshots, sorts the copies, clears the control and refills it through FillListView,
 * which renumbers the first column. ComparePigeons defines a single pigeon order that is shared by
 * list sorting and dictionary sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalvoDex {
	static class Sorting
	{
		#region Properties
		private static SortType defaultSort;

		public static SortType DefaultSort
		{
			get { return Sorting.defaultSort; }
			set { Sorting.defaultSort = value; }
		}
		#endregion

		/// <summary>
		/// Swaps the text of each column's subitem and the Tag between rows i and j; the
		/// ListViewItem objects themselves stay in place. Both rows need at least Columns.Count
		/// subitems.
		/// </summary>
		public static void SwapListViewItems( ref ListView list, int i, int j )
		{
			for( int x = 0; x < list.Columns.Count; x++ )
			{
				string backup = list.Items[i].SubItems[x].Text;
				list.Items[i].SubItems[x].Text = list.Items[j].SubItems[x].Text;
				list.Items[j].SubItems[x].Text = backup;
			}
			object o = list.Items[i].Tag;
			list.Items[i].Tag = list.Items[j].Tag;
			list.Items[j].Tag = o;
		}
		/// <summary>
		/// Left-pads with '0' up to maxLen, so "7" with 3 gives "007". A string already at or above
		/// maxLen is returned unchanged.
		/// </summary>
		private static string AddZeros(string str, int maxLen)
		{
			StringBuilder sb = new StringBuilder(str);
			while (sb.Length < maxLen)
			{
				sb.Insert(0, '0');
			}
			return sb.ToString();
		}

		/// <summary>
		/// A snapshot of a row's texts and Tag, detached from the control, so that sorting never
		/// touches the ListView while it runs.
		/// </summary>
		public class lvItem
		{
			public List<string> subItems;
			public object tag;
			#region Constructors
			public lvItem()
			{
				subItems = new List<string>();
				tag = null;
			}
			/// <summary>
			/// Copies every subitem, including index 0, which holds the ordinal in lists built this
			/// way.
			/// </summary>
			public lvItem( ListViewItem item )
			{
				tag = item.Tag;
				subItems = new List<string>();
				for( int i = 0; i < item.SubItems.Count; i++ )
				{
					subItems.Add( item.SubItems[i].Text );
				}
			}
			#endregion
			/// <summary>
			/// Loops over row i's count, so row j must have at least as many entries.
			/// </summary>
			public static void Swap( List<lvItem> list, int i, int j )
			{
				for( int x = 0; x < list[i].subItems.Count; x++ )
				{
					string backup = list[i].subItems[x];
					list[i].subItems[x] = list[j].subItems[x];
					list[j].subItems[x] = backup;
				}
				object o = list[i].tag;
				list[i].tag = list[j].tag;
				list[j].tag = o;
			}
		}
		/// <summary>
		/// Rebuilds each row with a fresh ordinal starting at 1 and skips the stored subItems[0]. A
		/// row sorted to the top with old texts {"5","A12"} is re-added as {"1","A12"}.
		/// </summary>
		private static void FillListView( ref ListView lv, List<lvItem> items )
		{
			int index = 1;
			foreach( lvItem item in items )
			{
				// dodajemy liczby porządkowe
				ListViewItem lvItem = new ListViewItem();
				lvItem.Text = index.ToString();
				index += 1;

				for( int i = 1; i < item.subItems.Count; i++ )
				{
					lvItem.SubItems.Add( item.subItems[i] );
				}
				lvItem.Tag = item.tag;
				lv.Items.Add( lvItem );
			}
		}
		/// <summary>
		/// A bad column index throws before SortType.None is checked. Returning before BeginUpdate
		/// keeps BeginUpdate and EndUpdate paired.
		/// </summary>
		public static void SortListViewByAlphabet( ref ListView list, int colNumber, SortType sortType )
		{
			if( colNumber < 0 || colNumber >=list.Columns.Count )
			{
				throw new IndexOutOfRangeException();
			}
			if( sortType == SortType.None ) { return; }
			list.BeginUpdate();
			List<lvItem> items = new List<lvItem>();
			foreach( ListViewItem item in list.Items )
			{
				// muszę wypisywać każdy element innej kolumny, inaczej kiedy ktoś ustawi wyraz w jednej kol z cyframi będzie bug
				items.Add( new lvItem( item ) );
			}
			// The ordinal comparison works on character codes, so numbers compare as text: "10"
			// sorts before "9". Rows with equal keys may change their relative order.
			items.Sort( delegate( lvItem first, lvItem second )
			{
				// CompareOrdinal() porównuje bez zwracania uwagi na lokalizację i polskie znaki
				return ( string.CompareOrdinal( first.subItems[colNumber], second.subItems[colNumber] ) * ( int )sortType );
			} );
			list.Items.Clear();
			FillListView( ref list, items );
			list.EndUpdate();
		}
		/// <summary>
		/// Orders pigeons by higher listType first, then earlier year, then nationality "PL" before
		/// any other, with other nationalities in ordinal order, then by number. For example, a PL
		/// pigeon from 2020 sorts before a DE pigeon from 2020 of the same listType.
		/// </summary>
		static int ComparePigeons( Pigeon first, Pigeon second )
		{
			if( first.listType > second.listType )
			{
				return -1;
			}
			if( first.listType < second.listType )
			{
				return 1;
			}
			if( first.year < second.year )
			{
				return -1;
			}
			if( first.year > second.year )
			{
				return 1;
			}
			if( first.nationality != second.nationality )
			{
				if( first.nationality == "PL" )
				{
					return -1;
				}
				if( second.nationality == "PL" )
				{
					return 1;
				}
				if (string.CompareOrdinal(first.nationality, second.nationality) > 0) 
				{
					return 1;
				}
				return -1;
			}
			int firstInt = 0;
			int secondInt = 0;
			// The numbers decide the order only if both parse as integers. Otherwise the two
			// pigeons count as equal.
			if( int.TryParse( first.number, out firstInt ) && int.TryParse( second.number, out secondInt ) )
			{
				if( firstInt < secondInt )
				{
					return -1;
				}
				if( firstInt > secondInt )
				{
					return 1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Rewrites the first column as 1..n, so "Lp." stays consecutive after rows are moved or
		/// removed.
		/// </summary>
		public static void CheckOrdinal( ref ListView list )
		{
			for( int i = 0; i < list.Items.Count; i++ )
			{
				list.Items[i].Text = ( i + 1 ).ToString();
			}
		}
		public static int CompareInts( int first, int second )
		{
			if( first < second )
			{
				return -1;
			}
			if( first > second )
			{
				return 1;
			}
			return 0;
		}
		public static void SortIntList( ref List<int> list, SortType st )
		{
			if( st == SortType.None ) { return; };
			list.Sort( delegate( int first, int second )
			{
				return ( CompareInts( first, second ) * ( int )st );
			} );
		}
		public static void SortPigeonListByRingNumber( List<Pigeon> list, SortType sortType )
		{
			if( sortType == SortType.None ) { return; };
			list.Sort( delegate( Pigeon first, Pigeon second )
			{
				return ( ComparePigeons( first, second ) * ( int )sortType );
			} );
		}
		/// <summary>
		/// Sorts a snapshot of the pairs, then clears the dictionary and adds the pairs back in
		/// sorted order. Keys and values stay unchanged.
		/// </summary>
		public static void SortPigeons( Dictionary<string, Pigeon> dict, SortType sortType )
		{
			if( sortType == SortType.None ) { return; }
			List<KeyValuePair<string, Pigeon>> tmp = dict.ToList();
			tmp.Sort( delegate( KeyValuePair<string, Pigeon> firstPair, KeyValuePair<string, Pigeon> nextPair )
			{
				return ( ComparePigeons( firstPair.Value, nextPair.Value) * ( int )sortType );
			} );
			dict.Clear();
			foreach( KeyValuePair<string, Pigeon> pair in tmp )
			{
				dict.Add( pair.Key, pair.Value );
			}
		}
	}
}
