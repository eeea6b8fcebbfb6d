/*****************************************************************************
/*
/*	ポリシー配信サイト httpdメインフォーム
/*
/*  Version 1.0.5
/*
*****************************************************************************/
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Net;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using res = ZalraRa.Properties.Resources;

namespace ZalraRa
{
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Orders rows in listView_History by the plain text of one column. The key column and
		/// direction are changed by listView_ColumnClick, and the list view calls Compare while it
		/// sorts.
		/// </summary>
		private class ListViewComparator : IComparer
		{
			/// <summary>
			/// Index into ListViewItem.SubItems, where index 0 is the item's own text. Rows built
			/// by BuildListView have four sub-items, so columns 0 to 3 are valid. The value is 0
			/// until a header is clicked.
			/// </summary>
			private int m_keyColumnNumber;
			/// <summary>
			/// When true, Compare swaps its two arguments instead of negating the result, which
			/// gives descending order.
			/// </summary>
			private bool m_bReverseOrder;

			public int KeyColumnNumber { get { return m_keyColumnNumber; } set { m_keyColumnNumber = value; } }
			public bool IsReverseOrder { get { return m_bReverseOrder; } set { m_bReverseOrder = value; } }

			//----------------------------------------------------------------
			// オーバーライドしてソート処理をする
			//----------------------------------------------------------------
			public int Compare( object a, object b )
			{
				// Swapping a and b here reverses the order for every key column without any other
				// branch.
				ListViewItem aitem = (ListViewItem)( m_bReverseOrder ? b : a );
				ListViewItem bitem = (ListViewItem)( m_bReverseOrder ? a : b );

				String valueA = aitem.SubItems[m_keyColumnNumber].Text;
				String valueB = bitem.SubItems[m_keyColumnNumber].Text;

				// Compares strings, not numbers or dates, so "10" sorts before "9". A date column
				// sorts correctly only if its text puts the larger units first.
				return valueA.CompareTo( valueB );
			}
		}

		#region 変数宣言

		/// <summary>
		/// Resource folder name. It is put into every bitmap and help-file resource name, so all
		/// images and help texts come from the same language folder.
		/// </summary>
		String m_strResLang = res.ResourceDir;
		/// <summary>
		/// Index of the next line of the server's update log that has not yet been read into the
		/// list. BuildListView only appends rows from this point on, and resets it to 0 when the
		/// server reports "Empty".
		/// </summary>
		int		m_lastHistoryDataLinePos = 0;
		/// <summary>
		/// Drawn over the whole client area by OnPaint. While it is null, OnPaint falls back to the
		/// base painting.
		/// </summary>
		Bitmap	m_bmpBackGround;
		/// <summary>
		/// Set only by a left press in the top strip of the form, and cleared on any button
		/// release. It lets FormMain_MouseMove move the borderless window.
		/// </summary>
		bool	m_bDrag = false;
		/// <summary>
		/// Client-area point where the drag began. The window is moved so that this point stays
		/// under the cursor.
		/// </summary>
		Point	m_ptDragStart;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private BitmapPushButton button_Quit;
		private BitmapPushButton button_Close;
		private System.Windows.Forms.ComboBox comboBox_MaxSessions;
		private BitmapPushButton button_UpdateList;
		private BitmapPushButton button_EraseHistory;
		private BitmapPushButton button_SaveAsCSV;
		private BitmapPushButton button_UploadInitTool;
		private BitmapPushButton button_DiscardInitTool;
		private BitmapPushButton button_DisplayCurrentVersion;
		private System.Windows.Forms.PictureBox picture_Logo;
		/// <summary>
		/// True only while PrepareMaxSession writes the server's value into the combo box. This
		/// keeps the resulting SelectedIndexChanged from being sent back to the server.
		/// </summary>
		private bool m_bPrepareMaxSession = false;
		private BitmapPushButton button_UploadInitTool_Help;
		private BitmapPushButton button_DiscardInitTool_Help;
		private BitmapPushButton button_DisplayCurrentVersion_Help;
		private BitmapPushButton button_MaxSessions_Help;
		private System.Windows.Forms.RichTextBox rtfHelp;
		private System.Windows.Forms.PictureBox picture_Title;
		private Label label_Version;
        private ExtListView listView_History;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer controls must exist before the sorter is attached, so InitializeComponent
		/// runs first.
		/// </summary>
		public FormMain()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// listView_ColumnClick casts this sorter back to ListViewComparator, so replacing it
			// with another IComparer breaks column clicks. It starts on column 0, ascending.
			listView_History.ListViewItemSorter = new ListViewComparator();
		}

		//-----------------------
		// Main ウインドウロード
		//-----------------------
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// Bitmap(Type, name) prefixes the name with the type's namespace, so "res.…" resolves
			// to the same "ZalraRa.res.<lang>.…" names that the help handlers pass in full.
			m_bmpBackGround = new Bitmap( this.GetType(), "res."+m_strResLang+ @".area_change_Log.bmp" );
			// These names pass through the same namespace-prefix rule as the background bitmap
			// above, so they resolve under the language folder in m_strResLang.
			picture_Logo.Image = new Bitmap( this.GetType(), "res." +m_strResLang+ @".st_policy_logo_traventy.bmp" );
			picture_Title.Image = new Bitmap( this.GetType(), "res." +m_strResLang+ @".ttl_change_Log.bmp" );

			// SetButtonImage receives only a base name without an extension. Which image files it
			// builds from that name is decided inside BitmapPushButton.
			button_Quit.SetButtonImage(			"res." +m_strResLang+ @".btn_change_Log_finish" );
			button_Close.SetButtonImage(		"res." +m_strResLang+ @".btn_change_Log_close" );
			button_MaxSessions_Help.SetButtonImage(		"res." +m_strResLang+ @".btn_change_Log_session_help" );
			button_EraseHistory.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_01" );
			button_UpdateList.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_02" );
			button_DisplayCurrentVersion.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_03" );
			button_DisplayCurrentVersion_Help.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_03_help" );
			button_UploadInitTool.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_04" );
			button_UploadInitTool_Help.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_04_help" );
			button_DiscardInitTool.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_05" );
			button_DiscardInitTool_Help.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_05_help" );
			button_SaveAsCSV.SetButtonImage(	"res." +m_strResLang+ @".btn_change_Log_06" );

			//----------------------
			// カラムヘッダテキスト
			//----------------------
			columnHeader1.Text = res.ColumnHeader1;
			// The designer sets Japanese header texts, and these assignments replace them with the
			// localized resource strings at load time.
			columnHeader2.Text = res.ColumnHeader2;
			columnHeader3.Text = res.ColumnHeader3;
			columnHeader4.Text = res.ColumnHeader4;

            // ウインドウタイトル
            this.Text = res.WindowTitle;

			FileVersionInfo version = FileVersionInfo.GetVersionInfo( System.Reflection.Assembly.GetExecutingAssembly().Location );
			label_Version.Text = "Version " + version.FileVersion;

			//--------------------
			// 履歴一覧の表示更新
			//--------------------
			BuildListView();

			//-----------------------------
			// 最大セッション数情報の取得
			//-----------------------------
			PrepareMaxSession();
		}

		//------------
		// 終了ボタン
		//------------
		private void button_Quit_Click(object sender, System.EventArgs e)
		{
			// Both the quit button and the title-bar "X" button are wired to this handler, so both
			// end the whole application.
			Application.Exit();
		}

		//----------------------------------
		// ソート対象のカラムがクリック時
		//----------------------------------
		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Other senders are ignored, because the sorter cast below needs the list view built
			// by this form.
			if( ! ( sender is ExtListView ) ) {
				return;
			}

			ExtListView	listView = (ExtListView)sender;

			ListViewComparator comparator = (ListViewComparator)listView.ListViewItemSorter;

			//-------------
			// 同一ソート
			//-------------
			if( comparator.KeyColumnNumber == e.Column ) {
				// Clicking the current key column again only flips the direction. For example,
				// three clicks on column 2 give ascending, then descending, then ascending.
				comparator.IsReverseOrder = !comparator.IsReverseOrder;
			}
			else {
				// A new key column always starts ascending.
				comparator.KeyColumnNumber = e.Column;
				comparator.IsReverseOrder = false;
			}

			//-----------
			// ソート実行
			//-----------
			listView.Sort();
			// The header mark is set after sorting, from the comparator's updated state, so the
			// arrow matches the order shown.
			listView.SetSortMark( comparator.KeyColumnNumber, comparator.IsReverseOrder ? ExtListView.Order.Desc : ExtListView.Order.Asc );
		}

		//--------------------------------
		// 現在の配信設定ボタンがクリック
		//--------------------------------
		private void button_DisplayCurrentVersion_Click(object sender, System.EventArgs e)
		{
			FormPreviewConfigure formDialog = new FormPreviewConfigure();
			formDialog.ShowDialog();
		}

		//---------------------------------
		// 配信設定のアップロードボタン
		//---------------------------------
		private void button_UploadInitTool_Click(object sender, System.EventArgs e)
		{
			// Both are declared outside the try so that the catch block can close the progress
			// dialog and the file if a later step throws.
			FormProgress formProgress = null;
			FileStream	fileStream = null;

			try {
				//-------------------------------
				//	ファイルオープンダイアログ
				//-------------------------------
				OpenFileDialog openDialog = new OpenFileDialog();
				// Only the initial name and the .exe filter are suggested here. The user may still
				// choose a file with any name.
				openDialog.FileName = "InitTool.exe";  
				openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				openDialog.Filter = "executable file (*.exe)|*.exe";  
				if( openDialog.ShowDialog() != DialogResult.OK ) {
					return;
				}

				// 進捗画面表示開始
				formProgress = new FormProgress();
				formProgress.BeginDialog( this );

				//--------------------------------
				// ファイル情報を設定
				//--------------------------------
				string fileName = openDialog.FileName;				// アップロードするファイルのフルパス名
				// Only the bare file name goes into the multipart header; the full path is used
				// only to open the file locally.
				string fileNameOnly = Path.GetFileName( fileName );	// アップロードするファイルのファイル名

				//------------------------------------------
				// パラメータの解析
				//------------------------------------------
				string	url = "http://localhost:80/daltedor-traventy/upload/";

				//-------------------------
				// バウンダリ境界線を作り出す
				//-------------------------
				Encoding enc = Encoding.GetEncoding("shift_jis");

				// The boundary is the decimal tick count, for example 5234871, which makes each
				// delimiter line "--5234871". It must not appear inside the uploaded file bytes.
				string boundary = "" + Environment.TickCount;

				//-------------------------------
				// HttpWebRequestオブジェクト作成
				//-------------------------------
				HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
				webReq.Method = "POST";
				webReq.ContentType = "multipart/form-data; boundary=" + boundary;

				// Builds the start of a multipart body. It has two text fields, user and pass,
				// taken from the application settings, then the header of the file part. The final
				// blank line ends that header, so the file bytes follow directly.
				string formdataTemplate =
					"--" + boundary + "\r\n" +
					"Content-Disposition: form-data; name=\"user\"\r\n\r\n" +
					System.Configuration.ConfigurationManager.AppSettings["UploadUser"] + "\r\n" +
					"--" + boundary + "\r\n" +
					"Content-Disposition: form-data; name=\"pass\"\r\n\r\n" +
					System.Configuration.ConfigurationManager.AppSettings["UploadPass"] + "\r\n" +
					"--" + boundary + "\r\n" +
					"Content-Disposition: form-data; name=\"exe_file\"; filename=\"" + fileNameOnly + "\"\r\n" +
					"Content-Type: application/octet-stream\r\n" +
					"Content-Transfer-Encoding: binary\r\n" +
					"\r\n";

				// Encoded as Shift_JIS, so a Japanese file name reaches the server as Shift_JIS
				// bytes.
				byte[] startBoundaryBytes = enc.GetBytes(formdataTemplate);

				// The leading CRLF ends the file's data, and the trailing "--" after the boundary
				// marks the end of the whole body.
				formdataTemplate = "\r\n--" + boundary + "--\r\n";
				byte[] endBoundaryBytes = enc.GetBytes(formdataTemplate);

				// make a request data
				fileStream = new FileStream( fileName, FileMode.Open, FileAccess.Read );
                // ContentLength must equal the exact byte count written below. It is the start
                // part, plus the whole file, plus the end delimiter, and it has to be set before
                // GetRequestStream.
                webReq.ContentLength = startBoundaryBytes.Length + endBoundaryBytes.Length + fileStream.Length;

                // Once the length is fixed, the three pieces must be written in this order: start
                // part, file bytes, end delimiter.
                Stream stream = webReq.GetRequestStream();

				// フォームデータのヘッダ情報
                stream.Write( startBoundaryBytes, 0, startBoundaryBytes.Length );

                // write data
                byte[] buffer = new byte[ 0x8000 ];
                int readLen = 0;
				// The total includes the boundary bytes, while readedLength counts only file
				// bytes. For a 65536-byte file with a 300-byte start part and a 20-byte end part,
				// the last update reports 65536 of 65856.
				int	totalReadLen = (int)webReq.ContentLength;
				int readedLength = 0;
                // Copies the file in chunks of 0x8000 (32768) bytes. A 70000-byte file gives reads
                // of 32768, 32768 and 4464, and the next read returns 0, which ends the loop.
                while( ( readLen = fileStream.Read(buffer, 0, buffer.Length) ) != 0 ) {
                    stream.Write(buffer, 0, readLen);
					readedLength += readLen;

					// 進捗ダイアログ進捗バーの表示値を更新
					formProgress.SetProgress( res.UploadProgress, readedLength, totalReadLen );
                }
				// The file is closed as soon as it has been copied, before the end delimiter is
				// written and the reply is awaited.
				fileStream.Close();

				// フォームデータの末端
                stream.Write( endBoundaryBytes, 0, endBoundaryBytes.Length );
                stream.Close();

				//------------------
				// アップロード実行
				//------------------
				HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse();
                // The reply text is decoded as Shift_JIS, the same encoding used for the request
                // headers.
                Stream resStream = webRes.GetResponseStream();
                StreamReader sr = new StreamReader(resStream, enc);
                string strResult = sr.ReadToEnd();
                sr.Close();

				// 少し待ってからメッセージボックスを表示
				formProgress.EndDialog();
				// This is a Windows Forms timer, so Tick runs on the UI thread. The message box
				// therefore appears about one second after the progress dialog is ended, and this
				// handler returns without waiting for it.
				Timer	t = new Timer();
				t.Tick +=
					delegate( object _sender, System.EventArgs _arg )
					{
						// Stopped first so the message is shown only once.
						t.Stop();
						// Only the exact reply "Success" counts. Any other text, including
						// "Success" followed by a line break, shows the failure message.
						if( strResult == "Success" ) {
							//-------------
							// 成功メッセージ
							//-------------
							MessageBox.Show( res.Upload_Success );
						}
						else {
							//-------------
							// 失敗メッセージ
							//-------------
							MessageBox.Show( res.Upload_Failure );
						}
					};

				t.Interval = 1000;
				t.Start();
			}
			catch
			{
				// 進捗ダイアログが表示されていればそれを取り下げ
				if( formProgress != null ) {
					// Any failure, from opening the file to reading the reply, ends here with the
					// same error message. The progress dialog and the file are closed only if they
					// were reached.
					formProgress.EndDialog();
				}

				// 開いたままのアップロードファイルを閉じる
				if( fileStream != null ) {
					fileStream.Close();
				}

				// Uses the same one-shot, one-second timer as the success path, but always shows
				// the setting-failure text.
				Timer	t = new Timer();
				t.Tick +=
					delegate( object _sender, System.EventArgs _arg )
					{
						t.Stop();
						//-------------
						// エラーメッセージ
						//-------------
						MessageBox.Show( res.SettingFail );
					};

				t.Interval = 1000;
				t.Start();
			}
		}

		//---------------------------------
		// 配信設定のクリアボタンボタン
		//---------------------------------
		private void button_DiscardInitTool_Click(object sender, System.EventArgs e)
		{
			try {
				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/discard/";
				// The request carries no form fields. Posting to this URL is the whole request.
				string postDataString = "";

				Encoding enc = Encoding.GetEncoding("shift_jis");

				//-------------
				// パラメータ送信
				//-------------
				WebClient	webClient = new WebClient();
				// Both the empty body and the reply are handled as Shift_JIS.
				webClient.Encoding = enc;
				webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
			
				//-------------
				// 送信
				//-------------
				String strResult = webClient.UploadString( url, postDataString );
				// Reached only when UploadString returns. If it throws, the catch shows the
				// network error instead.
				webClient.Dispose();

				//-------------
				// 処理結果
				//-------------
				if( strResult == "Success" ) {
					//-------------
					// 成功メッセージ
					//-------------
					MessageBox.Show( res.UploadClear_Success );
				}
				else if( strResult == "Empty" ) {
					//-------------
					// 設定なし
					//-------------
					MessageBox.Show( res.UploadClear_Empty );
				}
				else {
					//-------------
					// 失敗メッセージ
					//-------------
					MessageBox.Show( res.UploadClear_Failure );
				}
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		//------------------------
		// 履歴のCSV保存ボタン
		//------------------------
		private void button_SaveAsCSV_Click(object sender, System.EventArgs e)
		{
			try {
				//-------------------------------
				//	ファイル保存ダイアログ
				//-------------------------------
				SaveFileDialog saveDialog = new SaveFileDialog();
				// The suggested name and the .csv filter do not change the content. The server's
				// reply is saved exactly as received.
				saveDialog.FileName = "report.csv";  
				saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				saveDialog.Filter = "csv file(*.csv)|*.csv";  
				// Restores the process's current directory after the dialog closes, because the
				// path is taken from saveDialog.FileName.
				saveDialog.RestoreDirectory = true;
				if( saveDialog.ShowDialog() != DialogResult.OK ) {
					return;
				}

				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/get_update_log/";
				// This is the same log request that BuildListView sends: a POST with an empty
				// body.
				byte[]	dataBytes = new byte[0];

				//-------------
				// パラメータ送信
				//-------------
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = dataBytes.Length;

				//-------------
				// 送信
				//-------------
				var requestStream = request.GetRequestStream();
				requestStream.Write( dataBytes, 0, dataBytes.Length );
				requestStream.Close();

				//-------------
				// 処理結果
				//-------------
				WebResponse response = request.GetResponse();
				Stream resStream = response.GetResponseStream();
				StreamReader sr = new StreamReader( resStream, Encoding.GetEncoding("shift_jis") );
				string strResult = sr.ReadToEnd();
				sr.Close();
				resStream.Close();

				//-------------
				// 保存
				//-------------
				System.IO.StreamWriter	writer = new System.IO.StreamWriter( saveDialog.FileName );
				// The text was decoded from Shift_JIS. StreamWriter(path) writes it back as UTF-8,
				// so the saved file's bytes differ from the server's for non-ASCII text.
				writer.Write( strResult );
				writer.Close();
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		//------------------
		// 表示更新ボタン
		//------------------
		private void button_UpdateList_Click(object sender, System.EventArgs e)
		{
			// Shows only lines added since the last read. When the server reports "Empty", the
			// list is cleared instead.
			BuildListView();
		}

		//--------------
		// 履歴消去ボタン
		//--------------
		private void button_EraseHistory_Click(object sender, System.EventArgs e)
		{
			// Any exception, from the request or from rebuilding the list, shows the network
			// error. Failures inside BuildListView show their own message there first.
			try {
				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/remove_update_log/";
				string postDataString = "";

				Encoding enc = Encoding.GetEncoding("shift_jis");

				//-------------
				// パラメータ送信
				//-------------
				WebClient	webClient = new WebClient();
				webClient.Encoding = enc;
				webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
			
				//-------------
				// 送信
				//-------------
				String strResult = webClient.UploadString( url, postDataString );
				// The list is rebuilt before the reply is shown. After a completed erase the
				// server answers the log request with "Empty", so the list is already cleared when
				// the box appears.
				webClient.Dispose();

				//-------------
				// 一覧表示更新
				//-------------
				BuildListView();

				//-------------
				// 成功メッセージ
				//-------------
				MessageBox.Show( strResult );
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		//----------------------------
		// 一覧表示の読み込みと再表示
		//----------------------------
		private void BuildListView()
		{
			// Fetches the whole update log on each call but only appends rows past
			// m_lastHistoryDataLinePos. Earlier rows stay in the list.
			try {
				//-------------
				// サーバ送信用
				// (ダミー)
				//-------------
				Hashtable	sendParams = new Hashtable();

				//-------------
				// 送信文字列の生成
				//-------------
				String strPostReq = "";
				// Would build "key=value&" pairs with URL-encoded values. The table is empty, so
				// the body is empty and ContentLength is 0.
				foreach( string key in sendParams.Keys ) {
					strPostReq += string.Format( @"{0}={1}&", key, HttpUtility.UrlEncode( (string)sendParams[key] ) );
				}

				//-------------
				// URLエンコード
				//-------------
				byte[] PostDataBytes = System.Text.Encoding.ASCII.GetBytes( strPostReq );

				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/get_update_log/";

				//-------------
				// パラメータ送信
				//-------------
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				// Must be set before GetRequestStream, and it must equal the bytes written next.
				request.ContentLength = PostDataBytes.Length;

				//-------------
				// 送信
				//-------------
				var requestStream = request.GetRequestStream();
				requestStream.Write(PostDataBytes, 0, PostDataBytes.Length);
				requestStream.Close();

				//-------------
				// 処理結果
				//-------------
				WebResponse response = request.GetResponse();
				Stream resStream = response.GetResponseStream();
				StreamReader sr = new StreamReader( resStream, Encoding.GetEncoding("shift_jis") );
				string strResult = sr.ReadToEnd();
				sr.Close();
				resStream.Close();

				//-------------
				// 件数０件
				//-------------
				if( strResult == "Empty" ) {
					// Resetting the position together with clearing the rows keeps the index
					// aligned with the list, so the next non-empty log is read from its first
					// line.
					m_lastHistoryDataLinePos = 0;	// 取得済みレコードのポジション
					listView_History.Items.Clear();
					return;
				}

				//-------------
				// 更新確認
				//-------------
				string[]	records = strResult.Split( new char[] { '\r', '\n' } );
				// Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs and
				// after the final line break. For "A\r\nB\r\n" the array is [A, "", B, "", ""], of
				// length 5. Nothing new is read once the position reaches 4.
				if( m_lastHistoryDataLinePos >= records.Length - 1 ) {
					return;
				}

				// Between BeginUpdate and EndUpdate the list is not redrawn as each row is added.
				listView_History.BeginUpdate();

				//-------------
				// 追加レコード分表示
				//-------------
				while( m_lastHistoryDataLinePos < records.Length - 1 ) {
					// In the example above, positions 0 to 3 are visited: A and B become rows, and
					// the empty entries are skipped.
					string record = records[m_lastHistoryDataLinePos];
					ListViewItem	item = new ListViewItem();
					string[]	columns = record.Split( new char[] { '\t' } );
					// Only lines with exactly four tab-separated fields become rows. Empty lines
					// and malformed lines are skipped, but they still advance the position.
					if( columns.Length == 4 ) {
						//------------------------
						// テーブル情報リストアイテム
						//------------------------
						item.Text = columns[0];
						for( int i = 1; i < columns.Length; i++ ) {
							item.SubItems.Add( columns[i] );
						}
						// 項目に追加
						listView_History.Items.Add( item );
					}

					// Advanced for every line, kept or skipped, so each line is looked at only
					// once across calls.
					m_lastHistoryDataLinePos++;
				}

				//-------------
				// レコード数分ヘッダを表示
				//-------------
				listView_History.AutoResizeColumns( ColumnHeaderAutoResizeStyle.HeaderSize );
				listView_History.EndUpdate();
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		//------------------------------
		// 描画指示発生時（データ更新）
		//------------------------------
		protected override void OnPaint( PaintEventArgs pevent )
		{
			// The background bitmap is stretched to the client rectangle, so it fills the fixed
			// 1024 by 690 window.
			Rectangle	rcClient = this.ClientRectangle;
			// Paints the whole client area, or falls back to base.OnPaint while the background
			// bitmap is still null.
			if( m_bmpBackGround != null ) {
				//-------------------------
				// 背景画像で全域書き換える
				//-------------------------
				pevent.Graphics.DrawImage( m_bmpBackGround, rcClient );
			}
			else {
				//-------------
				// 通常の描画
				//-------------
				base.OnPaint(pevent);
			}
		}


		//----------------------------------
		// XMLのアップロードヘルプボタン
		//----------------------------------
		private void button_UploadInitTool_Help_Click(object sender, System.EventArgs e)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			// The full manifest name must match the embedded resource, including the "ZalraRa."
			// prefix and the language folder from the resources.
			Stream	stream = assm.GetManifestResourceStream( "ZalraRa.res." +m_strResLang+ ".UploadInitTool_Help.rtf" );
			// Loading replaces whatever help text was shown before. All four help buttons share
			// this one RichTextBox.
			rtfHelp.LoadFile( stream, RichTextBoxStreamType.RichText );
		}

		//------------------------------
		// XMLのクリアヘルプボタン
		//------------------------------
		private void button_DiscardInitTool_Help_Click(object sender, System.EventArgs e)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			Stream	stream = assm.GetManifestResourceStream( "ZalraRa.res." +m_strResLang+ ".DiscardInitTool_Help.rtf" );
			rtfHelp.LoadFile( stream, RichTextBoxStreamType.RichText );
		}

		//-------------------------------
		// 現在の配信設定ヘルプボタン
		//-------------------------------
		private void button_DisplayCurrentVersion_Help_Click(object sender, System.EventArgs e)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			Stream	stream = assm.GetManifestResourceStream( "ZalraRa.res." +m_strResLang+ ".DisplayCurrentVersion_Help.rtf" );
			rtfHelp.LoadFile( stream, RichTextBoxStreamType.RichText );
		}

		//------------------------------
		// 最大ダイアログ数ヘルプボタン
		//------------------------------
		private void button_MaxSessions_Help_Click(object sender, System.EventArgs e)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			Stream	stream = assm.GetManifestResourceStream( "ZalraRa.res." +m_strResLang+ ".MaxSessions_Help.rtf" );
			rtfHelp.LoadFile( stream, RichTextBoxStreamType.RichText );
		}

		#region ウインドウドラッグ

		//---------------------
		// マウスボタン押下時
		//---------------------
		private void FormMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A drag starts only for the left button, pressed within the top 30 pixels (Y from 0
			// to 29) of the client area.
			if( ( e.Button & MouseButtons.Left ) == MouseButtons.Left ) {
				if( e.Y >= 0 && e.Y <= 29 ) {
					m_bDrag = true;
					m_ptDragStart = new Point( e.X, e.Y );
				}
			}
		}

		//---------------------
		// マウスボタン移動時
		//---------------------
		private void FormMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// e.X and e.Y are client coordinates. Moving the window by their offset from the start
			// point brings that point back under the cursor. For example, a start at (100,10) and
			// a move to (105,12) shifts the window by 5 and 2.
			if( m_bDrag && ( e.Button & MouseButtons.Left ) == MouseButtons.Left ) {
				this.Left += ( e.X - m_ptDragStart.X );
				this.Top += ( e.Y - m_ptDragStart.Y );
			}
		}

		//---------------------
		// マウスボタン解放時
		//---------------------
		private void FormMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any button release ends the drag, whichever button was pressed.
			m_bDrag = false;
		}
		#endregion

		//----------------------------------
		// 最大セッション数ＣＢの選択インデクス変更時
		//----------------------------------
		private void comboBox_MaxSessions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//-------------------------------
			// 最大セッション情報付与中は除く
			//-------------------------------
			if( m_bPrepareMaxSession ) {
				// Skips the echo that PrepareMaxSession causes when it sets Text.
				return;
			}

			try {
				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/set_session_count/";
				// The combo box is a drop-down list, so the value sent is one of its fixed items,
				// from 1 to 50.
				string	postDataString = "session_count=" + comboBox_MaxSessions.Text;
				Encoding enc = Encoding.GetEncoding("shift_jis");

				//-------------
				// パラメータ送信
				//-------------
				WebClient	webClient = new WebClient();
				webClient.Encoding = enc;
				webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
			
				//-------------
				// 送信
				//-------------
				String strResult = webClient.UploadString( url, postDataString );
				webClient.Dispose();

				// As with the other requests, only the exact reply "Success" counts as success.
				if( strResult == "Success" ) {
					//-------------
					// 成功メッセージ
					//-------------
					MessageBox.Show( res.SetMaxSession_Success );
				}
				else {
					//-------------
					// 失敗メッセージ
					//-------------
					MessageBox.Show( res.SetMaxSession_Failure );
				}
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		//---------------------
		// 最大セッション数取得
		//---------------------
		private void PrepareMaxSession()
		{
			// Called once from FormMain_Load.
			try {
				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/get_session_count/";
				string	postDataString = "";
				Encoding enc = Encoding.GetEncoding("shift_jis");

				//-------------
				// パラメータ送信
				//-------------
				WebClient	webClient = new WebClient();
				webClient.Encoding = enc;
				webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
			
				//-------------
				// 送信
				//-------------
				String strResult = webClient.UploadString( url, postDataString );
				webClient.Dispose();

				// 数値の文字列
				System.Text.RegularExpressions.Regex regExpNumber = new System.Text.RegularExpressions.Regex( @"^[0-9]+\z" );

				//-------------
				// 数値なら表示に設定
				//-------------
				if( regExpNumber.IsMatch( strResult )) {
					// In a drop-down list, setting Text selects the matching item, which fires
					// SelectedIndexChanged. The flag is set before and cleared after, so the
					// change is not sent back.
					m_bPrepareMaxSession = true;
					// The pattern accepts only an unbroken string of digits, such as "10". A reply
					// of "10\r\n", an empty reply or a negative value all go to the failure box.
					comboBox_MaxSessions.Text = strResult;
					m_bPrepareMaxSession = false;
					// Only this return skips the failure box. Network errors and a reply that is not
					// all digits both fall through to it.
					return;
				}
			}
			catch
			{
			}

			//-------------
			// 失敗メッセージ
			//-------------
			MessageBox.Show( res.GetMaxSession_Failure );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.picture_Logo = new System.Windows.Forms.PictureBox();
			this.comboBox_MaxSessions = new System.Windows.Forms.ComboBox();
			this.rtfHelp = new System.Windows.Forms.RichTextBox();
			this.picture_Title = new System.Windows.Forms.PictureBox();
			this.label_Version = new System.Windows.Forms.Label();
			this.button_MaxSessions_Help = new BitmapPushButton();
			this.button_DisplayCurrentVersion_Help = new BitmapPushButton();
			this.button_DiscardInitTool_Help = new BitmapPushButton();
			this.button_UploadInitTool_Help = new BitmapPushButton();
			this.button_DisplayCurrentVersion = new BitmapPushButton();
			this.button_DiscardInitTool = new BitmapPushButton();
			this.button_UploadInitTool = new BitmapPushButton();
			this.button_SaveAsCSV = new BitmapPushButton();
			this.button_EraseHistory = new BitmapPushButton();
			this.button_UpdateList = new BitmapPushButton();
			this.button_Close = new BitmapPushButton();
			this.button_Quit = new BitmapPushButton();
			this.listView_History = new ZalraRa.ExtListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.picture_Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_Title)).BeginInit();
			this.SuspendLayout();
			// 
			// picture_Logo
			// 
			this.picture_Logo.Location = new System.Drawing.Point(38, 51);
			this.picture_Logo.Name = "picture_Logo";
			this.picture_Logo.Size = new System.Drawing.Size(216, 47);
			this.picture_Logo.TabIndex = 12;
			this.picture_Logo.TabStop = false;
			// 
			// comboBox_MaxSessions
			// 
			this.comboBox_MaxSessions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_MaxSessions.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBox_MaxSessions.FormattingEnabled = true;
			this.comboBox_MaxSessions.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "10",
            "15",
            "20",
            "30",
            "50"});
			this.comboBox_MaxSessions.Location = new System.Drawing.Point(830, 331);
			this.comboBox_MaxSessions.Name = "comboBox_MaxSessions";
			this.comboBox_MaxSessions.Size = new System.Drawing.Size(69, 21);
			this.comboBox_MaxSessions.TabIndex = 11;
			this.comboBox_MaxSessions.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxSessions_SelectedIndexChanged);
			// 
			// rtfHelp
			// 
			this.rtfHelp.BackColor = System.Drawing.Color.Black;
			this.rtfHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfHelp.ForeColor = System.Drawing.Color.White;
			this.rtfHelp.Location = new System.Drawing.Point(659, 415);
			this.rtfHelp.Name = "rtfHelp";
			this.rtfHelp.Size = new System.Drawing.Size(286, 162);
			this.rtfHelp.TabIndex = 14;
			this.rtfHelp.Text = "";
			// 
			// picture_Title
			// 
			this.picture_Title.Enabled = false;
			this.picture_Title.Location = new System.Drawing.Point(33, 5);
			this.picture_Title.Name = "picture_Title";
			this.picture_Title.Size = new System.Drawing.Size(300, 20);
			this.picture_Title.TabIndex = 15;
			this.picture_Title.TabStop = false;
			// 
			// label_Version
			// 
			this.label_Version.BackColor = System.Drawing.Color.Transparent;
			this.label_Version.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Version.ForeColor = System.Drawing.Color.Silver;
			this.label_Version.Location = new System.Drawing.Point(12, 664);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(130, 13);
			this.label_Version.TabIndex = 16;
			this.label_Version.Text = "1.0.0.1";
			// 
			// button_MaxSessions_Help
			// 
			this.button_MaxSessions_Help.FlatAppearance.BorderSize = 0;
			this.button_MaxSessions_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_MaxSessions_Help.Location = new System.Drawing.Point(908, 330);
			this.button_MaxSessions_Help.Name = "button_MaxSessions_Help";
			this.button_MaxSessions_Help.Size = new System.Drawing.Size(19, 19);
			this.button_MaxSessions_Help.TabIndex = 12;
			this.button_MaxSessions_Help.Text = "?";
			this.button_MaxSessions_Help.UseVisualStyleBackColor = true;
			this.button_MaxSessions_Help.Click += new System.EventHandler(this.button_MaxSessions_Help_Click);
			// 
			// button_DisplayCurrentVersion_Help
			// 
			this.button_DisplayCurrentVersion_Help.FlatAppearance.BorderSize = 0;
			this.button_DisplayCurrentVersion_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_DisplayCurrentVersion_Help.Location = new System.Drawing.Point(933, 270);
			this.button_DisplayCurrentVersion_Help.Name = "button_DisplayCurrentVersion_Help";
			this.button_DisplayCurrentVersion_Help.Size = new System.Drawing.Size(19, 19);
			this.button_DisplayCurrentVersion_Help.TabIndex = 10;
			this.button_DisplayCurrentVersion_Help.Text = "?";
			this.button_DisplayCurrentVersion_Help.UseVisualStyleBackColor = true;
			this.button_DisplayCurrentVersion_Help.Click += new System.EventHandler(this.button_DisplayCurrentVersion_Help_Click);
			// 
			// button_DiscardInitTool_Help
			// 
			this.button_DiscardInitTool_Help.FlatAppearance.BorderSize = 0;
			this.button_DiscardInitTool_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_DiscardInitTool_Help.Location = new System.Drawing.Point(933, 215);
			this.button_DiscardInitTool_Help.Name = "button_DiscardInitTool_Help";
			this.button_DiscardInitTool_Help.Size = new System.Drawing.Size(19, 19);
			this.button_DiscardInitTool_Help.TabIndex = 8;
			this.button_DiscardInitTool_Help.Text = "?";
			this.button_DiscardInitTool_Help.UseVisualStyleBackColor = true;
			this.button_DiscardInitTool_Help.Click += new System.EventHandler(this.button_DiscardInitTool_Help_Click);
			// 
			// button_UploadInitTool_Help
			// 
			this.button_UploadInitTool_Help.FlatAppearance.BorderSize = 0;
			this.button_UploadInitTool_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_UploadInitTool_Help.Location = new System.Drawing.Point(933, 160);
			this.button_UploadInitTool_Help.Name = "button_UploadInitTool_Help";
			this.button_UploadInitTool_Help.Size = new System.Drawing.Size(19, 19);
			this.button_UploadInitTool_Help.TabIndex = 6;
			this.button_UploadInitTool_Help.Text = "?";
			this.button_UploadInitTool_Help.UseVisualStyleBackColor = true;
			this.button_UploadInitTool_Help.Click += new System.EventHandler(this.button_UploadInitTool_Help_Click);
			// 
			// button_DisplayCurrentVersion
			// 
			this.button_DisplayCurrentVersion.FlatAppearance.BorderSize = 0;
			this.button_DisplayCurrentVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_DisplayCurrentVersion.Location = new System.Drawing.Point(650, 270);
			this.button_DisplayCurrentVersion.Name = "button_DisplayCurrentVersion";
			this.button_DisplayCurrentVersion.Size = new System.Drawing.Size(279, 45);
			this.button_DisplayCurrentVersion.TabIndex = 9;
			this.button_DisplayCurrentVersion.Text = "現在の配信設定の確認";
			this.button_DisplayCurrentVersion.UseVisualStyleBackColor = true;
			this.button_DisplayCurrentVersion.Click += new System.EventHandler(this.button_DisplayCurrentVersion_Click);
			// 
			// button_DiscardInitTool
			// 
			this.button_DiscardInitTool.FlatAppearance.BorderSize = 0;
			this.button_DiscardInitTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_DiscardInitTool.Location = new System.Drawing.Point(650, 215);
			this.button_DiscardInitTool.Name = "button_DiscardInitTool";
			this.button_DiscardInitTool.Size = new System.Drawing.Size(279, 45);
			this.button_DiscardInitTool.TabIndex = 7;
			this.button_DiscardInitTool.Text = "配信設定のクリア";
			this.button_DiscardInitTool.UseVisualStyleBackColor = true;
			this.button_DiscardInitTool.Click += new System.EventHandler(this.button_DiscardInitTool_Click);
			// 
			// button_UploadInitTool
			// 
			this.button_UploadInitTool.FlatAppearance.BorderSize = 0;
			this.button_UploadInitTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_UploadInitTool.Location = new System.Drawing.Point(650, 160);
			this.button_UploadInitTool.Name = "button_UploadInitTool";
			this.button_UploadInitTool.Size = new System.Drawing.Size(279, 45);
			this.button_UploadInitTool.TabIndex = 5;
			this.button_UploadInitTool.Text = "配信設定";
			this.button_UploadInitTool.UseVisualStyleBackColor = true;
			this.button_UploadInitTool.Click += new System.EventHandler(this.button_UploadInitTool_Click);
			// 
			// button_SaveAsCSV
			// 
			this.button_SaveAsCSV.FlatAppearance.BorderSize = 0;
			this.button_SaveAsCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_SaveAsCSV.Location = new System.Drawing.Point(415, 511);
			this.button_SaveAsCSV.Name = "button_SaveAsCSV";
			this.button_SaveAsCSV.Size = new System.Drawing.Size(166, 45);
			this.button_SaveAsCSV.TabIndex = 4;
			this.button_SaveAsCSV.Text = "CSVファイルとして保存";
			this.button_SaveAsCSV.UseVisualStyleBackColor = true;
			this.button_SaveAsCSV.Click += new System.EventHandler(this.button_SaveAsCSV_Click);
			// 
			// button_EraseHistory
			// 
			this.button_EraseHistory.FlatAppearance.BorderSize = 0;
			this.button_EraseHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_EraseHistory.Location = new System.Drawing.Point(239, 511);
			this.button_EraseHistory.Name = "button_EraseHistory";
			this.button_EraseHistory.Size = new System.Drawing.Size(166, 45);
			this.button_EraseHistory.TabIndex = 3;
			this.button_EraseHistory.Text = "更新履歴の消去";
			this.button_EraseHistory.UseVisualStyleBackColor = true;
			this.button_EraseHistory.Click += new System.EventHandler(this.button_EraseHistory_Click);
			// 
			// button_UpdateList
			// 
			this.button_UpdateList.FlatAppearance.BorderSize = 0;
			this.button_UpdateList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_UpdateList.Location = new System.Drawing.Point(63, 511);
			this.button_UpdateList.Name = "button_UpdateList";
			this.button_UpdateList.Size = new System.Drawing.Size(166, 45);
			this.button_UpdateList.TabIndex = 2;
			this.button_UpdateList.Text = "表示の更新";
			this.button_UpdateList.UseVisualStyleBackColor = true;
			this.button_UpdateList.Click += new System.EventHandler(this.button_UpdateList_Click);
			// 
			// button_Close
			// 
			this.button_Close.Location = new System.Drawing.Point(948, 5);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(54, 20);
			this.button_Close.TabIndex = 13;
			this.button_Close.Text = "X";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new System.EventHandler(this.button_Quit_Click);
			// 
			// button_Quit
			// 
			this.button_Quit.Location = new System.Drawing.Point(803, 620);
			this.button_Quit.Name = "button_Quit";
			this.button_Quit.Size = new System.Drawing.Size(209, 45);
			this.button_Quit.TabIndex = 4;
			this.button_Quit.Text = "終了";
			this.button_Quit.Click += new System.EventHandler(this.button_Quit_Click);
			// 
			// listView_History
			// 
			this.listView_History.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listView_History.FullRowSelect = true;
			this.listView_History.Location = new System.Drawing.Point(63, 160);
			this.listView_History.Name = "listView_History";
			this.listView_History.Size = new System.Drawing.Size(518, 340);
			this.listView_History.TabIndex = 1;
			this.listView_History.UseCompatibleStateImageBehavior = false;
			this.listView_History.View = System.Windows.Forms.View.Details;
			this.listView_History.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( listView_ColumnClick );
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "更新日時";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "USB内部シリアル";
			this.columnHeader2.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "更新前の識別情報";
			this.columnHeader3.Width = 150;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "更新後の識別情報";
			this.columnHeader4.Width = 150;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 690);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.picture_Title);
			this.Controls.Add(this.rtfHelp);
			this.Controls.Add(this.button_MaxSessions_Help);
			this.Controls.Add(this.button_DisplayCurrentVersion_Help);
			this.Controls.Add(this.button_DiscardInitTool_Help);
			this.Controls.Add(this.button_UploadInitTool_Help);
			this.Controls.Add(this.comboBox_MaxSessions);
			this.Controls.Add(this.picture_Logo);
			this.Controls.Add(this.button_DisplayCurrentVersion);
			this.Controls.Add(this.button_DiscardInitTool);
			this.Controls.Add(this.button_UploadInitTool);
			this.Controls.Add(this.button_SaveAsCSV);
			this.Controls.Add(this.button_EraseHistory);
			this.Controls.Add(this.button_UpdateList);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.button_Quit);
			this.Controls.Add(this.listView_History);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1024, 690);
			this.MinimumSize = new System.Drawing.Size(1024, 690);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.picture_Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_Title)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
