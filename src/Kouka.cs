/*
 * Wraps one effect record from the game's memory as a byte buffer. It exposes fixed offsets of
 * that buffer as editable properties. The record is read once at construction. Every accepted
 * change updates Buf, writes the whole buffer back to the same address and then raises
 * PropertyChanged. The layout is 4 magic bytes at 0x00, a 13-byte name at 0x04, 43 bytes of help
 * text at 0x11, and single bytes at 0x3C through 0x3F, so Buf must be at least 0x40 bytes long.
 * Text and hex dumps are produced for the table export.
 */
namespace N14PK {
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;
	using Tool;	

	/// <summary> 効果クラス </summary>
	public class Kouka : INotifyPropertyChanged {

		/// <summary> データのバッファ </summary>
		public byte[] Buf { get; set; }
		/// <summary> データのID </summary>
		public int ID { get; private set; }
		/// <summary> データの開始アドレス </summary>
		public int Address { get; private set; }
		/// <summary> バッファ情報 マジック値(数値) </summary>
		public int MagicInt {
			// Reads the first 4 bytes as an int in the machine's byte order. KoukaTable uses this
			// value to keep the live magic when importing.
			get { return BitConverter.ToInt32( Buf, 0 ); }
		}
		/// <summary> バッファ情報 マジック値(文字列) </summary>
		public string Magic {
			// Formats the same 4 bytes as hyphen-separated hex pairs, "XX-XX-XX-XX".
			get { return BitConverter.ToString( Buf, 0, 4 ); }
		}
		/// <summary> バッファ情報 名前 </summary>
		public string Name {
			// The 13 bytes span 0x04 to 0x10 and end just before the help text at 0x11.
			get { return Text.BytesToString( Buf, 0x04, 13 ); }
			set {
				// An unchanged value causes neither a memory write nor a notification.
				if ( Name == value ) {
					return;
				}

				// An empty value does not clear the name. Nothing is written, but the notification
				// makes bound views read the old name again.
				if ( String.IsNullOrEmpty( value ) ) {
					// 書込無し名称のほうの書込を通知
					this.OnPropertyChanged( nameof( Name ) );
					return;
				}

				// 変更有りの場合、文字列を13byte(固定長)に変換し
				// データ配列の対象位置に書き込み
				// 書込通知
				byte[] data = Text.StringToBytes( value, 13 );
				// Buf is updated first because WriteData sends the whole buffer, not just the
				// changed bytes.
				data.CopyTo( Buf, 0x04 );
				WriteData();
				this.OnPropertyChanged( nameof( Name ) );
			}
		}
		/// <summary> バッファ情報 解説</summary>
		public string HelpText {
			// 0x11 + 43 = 0x3C, so the help text ends exactly where B1_3C begins.
			get { return Text.BytesToString( Buf, 0x11, 43 ); }
			set {
				if ( HelpText == value ) {
					return;
				}

				if ( String.IsNullOrEmpty( value ) ) {
					// 書込無し名称のほうの書込を通知
					this.OnPropertyChanged( nameof( HelpText ) );
					return;
				}

				// 変更有りの場合、文字列を43byte(固定長)に変換し
				// データ配列の対象位置に書き込み
				// 書込通知
				byte[] data = Text.StringToBytes( value, 43 );
				data.CopyTo( Buf, 0x11 );
				WriteData();
				this.OnPropertyChanged( nameof( HelpText ) );
			}
		}
		/// <summary> バッファ情報 1-3c</summary>
		public byte B1_3C {
			get { return Buf[0x3c]; }
			set {
				if ( value == B1_3C ) {
					return;
				}

				// Even a one-byte change rewrites the whole record in the game.
				Buf[0x3c] = value;
				WriteData();
				this.OnPropertyChanged( nameof( B1_3C ) );
			}
		}
		/// <summary> バッファ情報 1-3d</summary>
		public byte B1_3D {
			get { return Buf[0x3d]; }
			set {
				if ( value == B1_3D ) {
					return;
				}

				Buf[0x3d] = value;
				WriteData();
				this.OnPropertyChanged( nameof( B1_3D ) );
			}
		}
		/// <summary> バッファ情報 1-3e</summary>
		public byte B1_3E {
			get { return Buf[0x3e]; }
			set {
				if ( value == B1_3E ) {
					return;
				}

				Buf[0x3e] = value;
				WriteData();
				this.OnPropertyChanged( nameof( B1_3E ) );
			}
		}
		/// <summary> バッファ情報 1-3f</summary>
		public byte B1_3F {
			get { return Buf[0x3f]; }
			set {
				if ( value == B1_3F ) {
					return;
				}

				Buf[0x3f] = value;
				WriteData();
				this.OnPropertyChanged( nameof( B1_3F ) );
			}
		}

		/// <summary> アドレスの16進数文字列 </summary>
		public string AddressHex {
			get { return Address.ToString( "X8" ); }
		}

		/// <summary> 効果のコンストラクタ</summary>
		/// <param name="address">効果の開始アドレス</param>
		/// <param name="id">効果のID</param>
		public Kouka( int address, int id ) {
			ID = id;
			Address = address;
			// ID and Address must be set first, because SetData reads from Address.
			SetData();
		}

		/// <summary> 効果データの設定</summary>
		private void SetData() {
			// The buffer length is the table's record size, so all instances of the table share
			// one layout.
			Buf = Debug.ReadProcessMemory( Process.Handle,
										   Address,
										   KoukaTable.Size );
		}

		/// <summary> 効果データの書き込み</summary>
		public void WriteData() {
			// If the process cannot be opened, the change stays only in Buf and the game is not
			// updated.
			if ( Process.Open() == IntPtr.Zero ) { return; }

			Debug.WriteProcessMemory( Process.Handle,
									  Address,
									  Buf );
		}

		/// <summary> プロパティ変更通知メソッド</summary>
		/// <param name="sender">発行オブジェクト</param>
		/// <param name="e">イベント引数</param>
		public static void OnPropertyChanged( object sender, PropertyChangedEventArgs e ) {
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary> プロパティ変更通知メソッド</summary>
		/// <param name="propertyName">プロパティ名</param>
		protected virtual void OnPropertyChanged( string propertyName ) {
			if ( PropertyChanged != null ) {
				PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}

		/// <summary> CSV型のファイル出力用 ヘッダ文字列</summary>
		/// <returns>タイトル文字列</returns>
		public static string GetTitle() {

			string title = string.Empty;
			char sp = '\t';

			title += "ID" + sp;
			title += "アドレス" + sp;
			title += "MAGIC" + sp;
			title += "名称" + sp;
			title += "ヘルプテキスト" + sp;
			title += "B1_3C" + sp;
			title += "B1_3D" + sp;
			title += "B1_3E" + sp;
			title += "B1_3F" + sp;

			// Dropping the trailing tab leaves nine tab-separated columns, matching ToString.
			title = title.Remove( title.Length - 1 ); // 最後の'\t'を取る

			return title;
		}

		/// <summary> 文字列表現を返す
		/// </summary>
		/// <returns>文字列表現</returns>
		public override string ToString() {

			string str = string.Empty;
			string sp = ( string.Empty + '\t' );

			str += ( this.ID ).ToString() + sp;
			str += string.Format( "{0:X8}", this.Address ) + sp;
			str += ( this.Magic ) + sp;
			str += ( this.Name ) + sp;
			str += ( this.HelpText ) + sp;
			str += ( this.B1_3C ).ToString() + sp;
			str += ( this.B1_3D ).ToString() + sp;
			str += ( this.B1_3E ).ToString() + sp;
			str += ( this.B1_3F ).ToString() + sp;

			// 余分な'\t'を取る
			str = str.Remove( str.Length - 1 );

			return str;
		}

		/// <summary> 配列内容を文字列表現にして返す
		/// </summary>
		/// <param name="type">出力機能選択 1:Hex</param>
		/// <returns>文字列表現</returns>
		public string BufToString( int type ) {

			string str = string.Empty;
			char sp = '\t';

			// ID
			str += this.ID.ToString() + sp;
			// アドレス
			str += string.Format( "{0:X8}", this.Address ) + sp;

			// Type 1 writes each byte as two hex digits, and any other type writes decimal. For
			// example, byte 0x1F becomes "1F" or "31".
			if ( type == 1 ) {
				foreach ( byte obj in this.Buf ) {
					str += string.Format( "{0:X2}", obj ) + sp;
				}
			} else {
				foreach ( byte obj in this.Buf ) {
					str += ( obj.ToString() + sp );
				}
			}

			// 余分な'\t'を取る
			str = str.Remove( str.Length - 1 );

			return str;
		}
	}
}
