/*
 * Orders ListView items by the text of one column, ignoring case. The order property sets the
 * direction, and SortOrder.None makes every pair compare equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace aes_rijndael 
{
	/// <summary>	
	/// ListViewの項目を列の文字列で比較するクラス
	/// </summary>	
	public class ItemListViewComparer : IComparer
	{
		private int column;
		private SortOrder orderofsort;
		private CaseInsensitiveComparer objectcompare;
		
		//constructor
		public ItemListViewComparer()
		{
			column = 0;
			orderofsort = SortOrder.None;
			objectcompare = new CaseInsensitiveComparer();
		}
		
	    //ListView比較メソッド
		public int Compare(object x, object y) 
		{
			int result;
			ListViewItem listviewX, listviewY;
			
			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;
			
		    // Both items need a subitem at index column, or the indexer throws.
		    result = objectcompare.Compare(listviewX.SubItems[column]. Text, listviewY.SubItems[column].Text);
			
			if (orderofsort == SortOrder.Ascending ) {
				return result;
			} else if (orderofsort == SortOrder.Descending) {
				// Negating reverses the direction; "a" against "B" is negative when ascending and
				// positive when descending.
				return (-result);
			} else {
				return 0;
			} //if-else end
			
		} //Compare end
		
		//列プロパティ
		public int sortcolum {
			set {
				column = value;
			}
			get {
				return column;
			}
		}//sortcolum end
		
		//順序プロパティ
		public SortOrder order {
			set {
				orderofsort = value;
			}
			get {
				return orderofsort;
			}
		}//order end
		
	} //class end
}
