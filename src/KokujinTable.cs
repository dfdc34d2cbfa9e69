/*
 * Builds an in-memory copy of a table of fixed-size records read from the game, using entry 27 of
 * Reference.IndexAddressTbl. Each record slot becomes a Kokujin, and only records with a nonzero
 * PtrTouryou are kept. The kept records can then be looked up by address, by name or by the
 * address in PtrNamedTouryou, or exported as text. The array is filled once, by the constructor,
 * and lookups only search that array. DataArray positions are not record numbers, because empty
 * slots are dropped.
 */
namespace N14PK {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Threading.Tasks;
	using Tool;

	/// <summary> 国人テーブルクラス </summary>
	public class KokujinTable {
		/// <summary> 国人テーブルのインデックスアドレス </summary>
		public static int IndexTableAddress {
			// Start, count and record size all come from the same index entry 27, so they always
			// describe the same table.
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.国人].PtrBegin; }
		}
		/// <summary> 国人テーブルの国人の総数 </summary>
		public static int Count {
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.国人].Count; }
		}
		/// <summary> 国人テーブルのサイズ </summary>
		public static int Size {
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.国人].DataSize; }
		}

		/// <summary> 国人テーブルの本体配列データ </summary>
		public Kokujin[] DataArray { get; set; }

		/// <summary> 配列アクセスを返す国人テーブルのインデクサ </summary>
		/// <param name="address">国人テーブルの国人アドレス</param>
		/// <returns>国人テーブルの国人アドレスに対応した国人クラスの値</returns>
		public Kokujin this[int address] {
			// Linear search on the record's start address. It returns null when no kept record
			// starts there.
			get { return Array.Find( DataArray, d => d.Address == address ); }
		}

		/// <summary> 国人リスト配列の国人アドレスに対応した国人配列の添え字</summary>
		/// <param name="address">国人リスト配列の国人アドレス</param>
		/// <returns>国人リスト配列の国人アドレスに対応した国人配列の添え字</returns>
		public int GetIndexByAddress( int address ) {
			// Returns -1 when no kept record has this address. The result indexes DataArray, not
			// the game table.
			return Array.FindIndex( DataArray, d => d.Address == address );
		}

		/// <summary> 国人リスト配列の国人アドレスに対応した国人ID</summary>
		/// <param name="address">国人リスト配列の国人アドレス</param>
		/// <returns>国人リスト配列の国人アドレスに対応した国人ID</returns>
		public int GetIDByAddress( int address ) {

			// Address 0 means "no record", so it maps to -1 without searching.
			if ( address == 0 ) {
				return -1;
			}

			Kokujin kj = Array.Find( DataArray, d => d.Address == address );
			if ( kj != null ) {
				return kj.ID;
			}

			return -1;
		}

		/// <summary> 武将アドレスを頭領とする国人が存在するか</summary>
		/// <param name="address">武将アドレス</param>
		/// <returns>武将アドレスを頭領とする国人が存在する場合はtrue</returns>
		public bool IsContainBusyouByAddress( int address ) {

			if ( address == 0 ) {
				return false;
			}

			// Matches on PtrNamedTouryou rather than on the record's own address.
			Kokujin kj = Array.Find( DataArray, d => d.PtrNamedTouryou == address );
			if ( kj != null ) {
				return true;
			}

			return false;
		}

		/// <summary> 国人名から国人データを取得する</summary>
		/// <param name="name">国人名</param>
		/// <returns>国人名に対応した国人データ,国人がいない場合はnull</returns>
		public Kokujin GetDataByName( string name ) {

			if ( string.IsNullOrEmpty( name ) ) {
				return null;
			}

			Kokujin kj = Array.Find( DataArray, d => d.Name == name );
			if ( kj == null ) {
				return null;
			}

			return kj;
		}

		/// <summary> 国人名から最高支持勢力を取得する</summary>
		/// <param name="name">国人名</param>
		/// <returns>国人名に対応した最高支持勢力名,国人がいない場合は"データなし"</returns>
		public string GetSaikouShijiSeiryokuNameByName( string name ) {

			// An empty name gives an empty string, while an unknown name gives "データなし", so callers
			// can tell the two cases apart.
			if ( string.IsNullOrEmpty( name ) ) {
				return string.Empty;
			}

			Kokujin kj = Array.Find( DataArray, d => d.Name == name );
			if ( kj == null ) {
				return "データなし";
			}

			return kj.SaikouShijiSeiryokuName;
		}

		/// <summary> 国人リスト配列の国人アドレスに対応した名称</summary>
		/// <param name="address">国人リスト配列の国人アドレス</param>
		/// <returns>国人リスト配列の国人アドレスに対応した名称,該当がない場合はアドレスの16進数文字列,アドレスが0の場合は空白が返る</returns>
		public string GetNameByAddress( int address ) {

			string name = string.Empty;

			// Falls back to the hex address, for example 0x1A2B3C gives "001A2B3C". A zero address
			// gives an empty string.
			Kokujin kj = Array.Find( DataArray, d => d.Address == address );
			if ( kj != null ) {
				name = kj.Name;
			} else if ( address != 0 ) {
				name = address.ToString( "X8" );
			}

			return name;
		}

		/// <summary> 拠点を含む国人の所属勢力が指定の勢力と一致していないなら、その値を0(所属なし)にする</summary>
		/// <param name="kyotenAddress">拠点リスト配列の地名アドレス</param>
		/// <param name="seiryokuAddress">勢力リスト配列の勢力アドレス</param>
		public void CheckSyozokuSeiryoku( int kyotenAddress, int seiryokuAddress ) {
			for ( int i = 0; i < DataArray.Length; i++ ) {
				if ( DataArray[i].KyotenList != null && DataArray[i].KyotenList.IsContainDataAddress( kyotenAddress ) ) {
					// A zero affiliation is left alone. Only a different, nonzero affiliation is
					// cleared, and only in records whose KyotenList contains the given base.
					if ( DataArray[i].PtrSyozokuSeiryoku != 0 && seiryokuAddress != DataArray[i].PtrSyozokuSeiryoku ) {
						DataArray[i].PtrSyozokuSeiryoku = 0;
					}
				}
			}
		}

		/// <summary> クラスのデータのコンストラクタ</summary>
		public KokujinTable() {
			SetData( Reference.IsMultiThread );
		}

		/// <summary> 国人テーブルのデータ配列を設定する</summary>
		private void SetData() {
			SetData( false );
		}

		/// <summary> 国人テーブルのデータ配列を設定する</summary>
		/// <param name="isMultiThread">マルチスレッドで並列処理するか</param>
		private void SetData( bool isMultiThread ) {
			List<Kokujin> list = new List<Kokujin>();

			// The parallel path can append records in any order. Sorting by ID afterwards restores
			// the same order that the sequential loop produces.
			if ( isMultiThread ) {
				// 並列処理はスレッドセーフじゃないので順番がばらばらになる
				// その解決策としてListを使用して Parallel.For 後にソートする
				int n = Count;
				System.Threading.Tasks.Parallel.For( 0, n, ( i1 ) => {
					SetDataArray( ref list, i1 );
				} );

				list.Sort( ( d1, d2 ) => {
					return d1.ID - d2.ID;
				} );
			} else {
				for ( int i = 0; i < Count; i++ ) {
					SetDataArray( ref list, i );
				}
			}

			DataArray = list.ToArray();
		}

		/// <summary> 国人テーブルのデータ配列を設定する</summary>
		private void SetDataArray( ref List<Kokujin> list, int i ) {

			// Slot i lies Size*i bytes past the first record. For example, with Size 0x40, slot 3
			// starts 0xC0 past PtrFirstData.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.国人].PtrFirstData + (Size * i);
			Kokujin data = new Kokujin( address, i );

			// Slots whose PtrTouryou is 0 are skipped and never subscribed, so they do not appear
			// in DataArray.
			if ( data.PtrTouryou != 0 ) {
				data.PropertyChanged += Kokujin.OnPropertyChanged;

				// スレッド処理が Add() 以外の機能を行わないように保護する
				lock ( list ) {
					list.Add( data );
				}
			}
		}

		/// <summary> 国人テーブルのデータをCSVファイルで出力する</summary>
		/// <param name="fileName">出力対象のファイル名</param>
		public void WriteDataToText( string fileName ) {
			WriteDataToText( fileName, 0 );
		}

		/// <summary> 国人テーブルのデータをCSVファイルで出力する</summary>
		/// <param name="fileName">出力対象のファイル名</param>
		/// <param name="type">出力形式 0:テキスト 1:Hex</param>
		public void WriteDataToText( string fileName, int type ) {
			// Output is always Shift_JIS and overwrites any existing file.
			StreamWriter sw = new StreamWriter( fileName, false, Encoding.GetEncoding( "shift_jis" ) );

			// Only the text form gets a header row. Hex rows have no column titles.
			if ( type == 0 ) {
				sw.WriteLine( Kokujin.GetTitle() );
			}

			foreach ( var item in DataArray ) {
				if ( type == 0 ) {
					sw.WriteLine( item.ToString() );
				} else {
					sw.WriteLine( item.BufToString( type ) );
				}
			}

			sw.Close();
		}
	}
}
