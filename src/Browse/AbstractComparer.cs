/*
 * Sorts grid rows on several columns in turn. Compare walks the shared sort history in order and
 * asks the subclass's CompareByColmunID about each column. The first nonzero result decides the
 * order.
 */
using System.Collections;
using System.ComponentModel;

namespace N14PK.Browse
{
	/// <summary>
	/// データグリッドビューの列名ソートクラス
	/// <para>継承クラスの実態でソート処理の関数を記述していく</para>
	/// </summary>
	public abstract class AbstractComparer : IComparer
	{
		protected delegate int CompareCallback();
		/// <summary>列IDごとのコールバック配列</summary>
		protected CompareCallback[] CompareCallbackArray;

		#region プロパティ

		/// <summary>
		/// ソート履歴
		/// </summary>
		protected SortHistory History { get; set; }

		/// <summary>
		/// 返却用
		/// </summary>
		protected int ReturnValue { get; set; }
		#endregion プロパティ

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// 具象クラスでは値注入の為のみ用意する
		/// </summary>
		/// <param name="sortHistory">ソート履歴</param>
		protected AbstractComparer(SortHistory sortHistory)
		{
			History = sortHistory;
		}
		#endregion コンストラクタ

		#region ソート
		/// <summary>
		/// ソート履歴の順に列を比較し結果を返却する
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(object x , object y)
		{
			// A null row sorts before any non-null row. Two nulls are equal.
			if ( x == null && y == null )
			{
				return 0;
			}
			else if ( x == null )
			{
				return -1;
			}
			else if ( y == null )
			{
				return 1;
			}
			else
			{
				// Later history entries only break ties left by earlier ones.
				for ( int i = 0 ; i < History.Count ; i++ )
				{
					int    colmunID       = History[i].ColmunID;
					ListSortDirection direction = History[i].Direction;
					// An ID with no callback (not below the array's length) ends the comparison at
					// once with 0, and any remaining history entries are skipped.
					if ( CompareCallbackArray.Length <= colmunID)
					{
						return 0;
					}
					ReturnValue = CompareByColmunID( x , y , colmunID , direction ) ;
					if ( ReturnValue != 0 )
					{
						break;
					}
				}
				// ReturnValue is the first nonzero column result, or 0 when every column ties.
				return ReturnValue;
			}
		}
		#endregion ソート

		/// <summary>
		/// 列IDをもとにソートする
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="colmunID"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public abstract int CompareByColmunID( object x , object y , int colmunID , ListSortDirection direction );

		/// <summary>
		/// Link with empty last, where a pointer that is not positive counts as empty. Two empty
		/// pointers tie. When only one side is empty, the value is pre-inverted for descending so
		/// that the caller's negation still leaves the empty row after the filled one.
		/// </summary>
		protected static int CmpPtrBlankLast(int ptrX, int ptrY, ListSortDirection direction)
		{
			if (ptrX == ptrY) return 0;
			if (ptrX > 0)
			{
				if (ptrY > 0) return ptrX - ptrY;
				return direction == ListSortDirection.Ascending ? -1 : +1;
			}
			if (ptrY > 0) return direction == ListSortDirection.Ascending ? +1 : -1;
			return 0;
		}

	}
}
