/*
 * Reads every effect record of the table at index entry 24 into Kouka objects. From them it keeps
 * a name list for filtering. The table supports lookups by address, ID or name, Shift_JIS text
 * dumps, and a binary save and load. Unlike the lord table, no slot is skipped, so in both load
 * paths a record's ID equals its slot number and its DataArray position. WriteBinaryData and
 * ReadBinaryData share one format, so data saved by one can be written back into the game by the
 * other.
 */
namespace N14PK {
	using System.Collections.Generic;
	using System;
	using System.IO;
	using System.Text;
	using System.Threading.Tasks;
	using Tool;

	/// <summary> 効果テーブルクラス </summary>
	public class KoukaTable {
		/// <summary> 効果テーブルのインデックスアドレス </summary>
		public static int IndexTableAddress {
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.効果].PtrBegin; }
		}
		/// <summary> 効果テーブルの効果の総数 </summary>
		public static int Count {
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.効果].Count; }
		}
		/// <summary> 効果テーブルのサイズ </summary>
		public static int Size {
			get { return Reference.IndexAddressTbl[(int)IndexAddressTable.Index.効果].DataSize; }
		}

		/// <summary> 効果テーブルの本体配列データ </summary>
		public Kouka[] DataArray { get; set; }
		/// <summary> 効果テーブルの本体名配列データ </summary>
		public string[] NameArray { get; set; }

		/// <summary> 配列アクセスを返す効果テーブルのインデクサ </summary>
		/// <param name="address">効果テーブル開始アドレス</param>
		/// <returns>効果テーブル開始アドレスに対応した効果クラスの値</returns>
		public Kouka this[int address] {
			// Returns null when no record starts at the address.
			get { return Array.Find( DataArray, d => d.Address == address ); }
		}

		/// <summary> 効果アドレスに対応した効果配列の添え字</summary>
		/// <param name="address">効果アドレス</param>
		/// <returns>効果アドレスに対応した効果配列の添え字</returns>
		public int GetIndexByAddress( int address ) {
			return Array.FindIndex( DataArray, d => d.Address == address );
		}

		/// <summary> 効果アドレスに対応した効果ID</summary>
		/// <param name="address">効果アドレス</param>
		/// <returns>効果アドレスに対応した効果ID</returns>
		public int GetIDByAddress( int address ) {

			if ( address == 0 ) {
				return -1;
			}

			Kouka data = Array.Find( DataArray, d => d.Address == address );
			if ( data != null ) {
				return data.ID;
			}

			return -1;
		}

		/// <summary> 効果IDに対応した効果データ</summary>
		/// <param name="id">効果ID</param>
		/// <returns>効果IDに対応した効果データ</returns>
		public Kouka GetDataByID( int id ) {

			return Array.Find( DataArray, d => d.ID == id );
		}

		/// <summary> 効果IDに対応した効果名</summary>
		/// <param name="id">効果ID</param>
		/// <returns>効果IDに対応した効果名,データがない場合は空白</returns>
		public string GetNameByID( int id ) {
			// A missing record and ID -1 both give an empty string.
			if ( (GetDataByID( id )) != null ) {
				return ( GetDataByID( id ).Name );
			} else if ( -1 == id ) {
				return string.Empty;
			} else {
				return string.Empty;
			}
		}

		/// <summary> 効果名に対応した効果IDを取得する メソッド</summary>
		/// <param name="name">効果名</param>
		/// <returns>効果名に対応した効果ID</returns>
		public int GetIDByName( string name ) {

			// The first match wins, so duplicate names resolve to the lowest ID. An unknown name
			// gives -1.
			Kouka data = Array.Find( DataArray, d => d.Name == name );
			if ( data != null ) {
				return data.ID;
			}

			return -1;
		}

		/// <summary> クラスのデータのコンストラクタ</summary>
		public KoukaTable() {
			SetData( Reference.IsMultiThread );
		}

		/// <summary> 効果テーブルのデータ配列を設定する</summary>
		private void SetData() {
			SetData( false );
		}

		/// <summary> 効果テーブルのデータ配列を設定する</summary>
		/// <param name="isMultiThread">マルチスレッドで並列処理するか</param>
		private void SetData( bool isMultiThread ) {

			// 効果のオブジェクト定義
			List<Kouka> list = new List<Kouka>();

			if ( isMultiThread ) {
				// 並列処理はスレッドセーフじゃないので順番がばらばらになる
				// その解決策としてListを使用して Parallel.For 後にソートする
				int n = Count;
				// Records are appended under a lock in whatever order the threads finish, and then
				// sorted by ID.
				Parallel.For( 0, n, ( i1 ) => {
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

			// 効果名の配列(フィルターリング用) 
			List<string> list_Name = new List<string>();
			// Empty names are left out, and one empty string is appended last. For example, five
			// records with one unnamed give four names plus "", six entries in all.
			for ( int i = 0; i < list.Count; i++ ) {
				if ( !string.IsNullOrEmpty( list[i].Name ) ) {
					list_Name.Add( list[i].Name );
				}
			}
			list_Name.Add( string.Empty );

			NameArray = list_Name.ToArray();
		}

		/// <summary>
		/// 効果テーブルのデータ配列を設定する
		/// </summary>
		private void SetDataArray( ref List<Kouka> list, int i ) {

			// Record i starts at PtrFirstData + Size*i. For example, with Size 0x40, record 2
			// starts 0x80 past the first.
			int address = Reference.IndexAddressTbl[(int)IndexAddressTable.Index.効果].PtrFirstData + (Size * i);
			Kouka data = new Kouka( address, i );

			// Every slot is kept, with no test on its contents.
			data.PropertyChanged += Kouka.OnPropertyChanged;

			// スレッド処理が Add() 以外の機能を行わないように保護する
			lock ( list ) {
				list.Add( data );
			}
		}

		/// <summary> 効果テーブルのデータをCSVファイルで出力する</summary>
		/// <param name="fileName">出力対象のファイル名</param>
		public void WriteDataToText( string fileName ) {
			WriteDataToText( fileName, 0 );
		}

		/// <summary> 効果テーブルのデータをCSVファイルで出力する</summary>
		/// <param name="fileName">出力対象のファイル名</param>
		/// <param name="type">出力形式 0:テキスト 1:Hex</param>
		public void WriteDataToText( string fileName, int type ) {
			// The file is overwritten and encoded as Shift_JIS. Only type 0 gets a header row.
			StreamWriter sw = new StreamWriter( fileName, false, Encoding.GetEncoding( "shift_jis" ) );

			if ( type == 0 ) {
				sw.WriteLine( Kouka.GetTitle() );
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

		/// <summary> 効果テーブルのデータをバイナリファイルで出力する</summary>
		/// <param name="w">ファイル書込クラス</param>
		public void WriteBinaryData( BinaryWriter w ) {
			// サイズは何バイトやねん、データ数はいくつやねん
			w.Write( KoukaTable.Size );
			// The header is two ints, the record size and the record count. Each record follows as
			// an int ID plus Size bytes. For example, with Size 64 and 100 records the file is 8 +
			// 100*68 = 6808 bytes.
			w.Write( DataArray.Length );

			// 効果データ
			foreach ( var item in DataArray ) {
				w.Write( item.ID );
				w.Write( item.Buf );
			}
		}

		/// <summary> 効果テーブルのデータをバイナリファイルで読み込む</summary>
		/// <param name="fs">入力対象のファイル</param>
		/// <param name="size">データサイズ</param>
		/// <param name="datacount">データの数</param>
		public void ReadBinaryData( FileStream fs, int size, int datacount ) {

			// The stream must already be past the header, with size and datacount taken from it.
			// Each record is read as 4 ID bytes followed by size data bytes.
			byte[] intBuf = new byte[4];
			byte[] data = new byte[size];

			for ( int j = 0; j < datacount; j++ ) {

				// IDを読み取る
				if ( fs.Read( intBuf, 0, 4 ) < 4 ) break;
				int dataID = BitConverter.ToInt32( intBuf, 0 );

				// The same buffer is reused for every record. Its contents are copied into a Kouka
				// before the next read.
				if ( fs.Read( data, 0, size ) < size ) break;

				// 対象のIDのデータに書き込む
				var result = Array.Find( DataArray, d => d.ID == dataID );
				if ( result != null ) {
					// The file's first 4 bytes are replaced with the record's current magic, so
					// the magic is never imported.
					BitConverter.GetBytes( result.MagicInt ).CopyTo( data, 0 );
					data.CopyTo( result.Buf, 0 );
					// The imported bytes go straight into the game's memory, and PropertyChanged
					// is not raised.
					result.WriteData();
				}
			}
		}
	}
}
