/*****************************************************************************
/*
/*	現在の配信設定の確認フォーム
/*
*****************************************************************************/
using System;
using System.Windows.Forms;
using System.Text;
using System.Net;
using res = ZalraRa.Properties.Resources;

namespace ZalraRa
{
	public class FormPreviewConfigure : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox_Configure;
		private System.Windows.Forms.Button button_Close;

		public FormPreviewConfigure()
		{
			InitializeComponent();
		}

		//--------------------------
		// ロード時に配信設定を取得
		//--------------------------
		private void FormPreviewConfigure_Load(object sender, System.EventArgs e)
		{
			// Any failure in the request, such as a refused connection, ends up in the catch below
			// and is reported only by a message box, with the text box left unchanged.
			try {
				//-------------
				// 送信用
				//-------------
				string	url = "http://localhost:80/daltedor-traventy/get_configure/";
				// The request carries no parameters; an empty body still makes UploadString send a
				// POST with the form content type set below.
				string	postDataString = "";
				Encoding enc = Encoding.GetEncoding("shift_jis");

				//-------------
				// パラメータ送信
				//-------------
				WebClient	webClient = new WebClient();
				// UploadString turns the outgoing string into bytes with this encoding.
				webClient.Encoding = enc;
				webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

				//-------------
				// 送信
				//-------------
				String strResult = webClient.UploadString( url, postDataString );
				webClient.Dispose();

				//-------------
				// 設定なし
				//-------------
				if( strResult == "Empty" ) {
					strResult = res.UploadClear_Empty;
				}
				// Any other reply is shown as received; SettingTests expects it to start with the
				// stored file name followed by its size line.
				textBox_Configure.Text = strResult;
			}
			catch
			{
				//-------------
				// エラーメッセージ
				//-------------
				MessageBox.Show( res.ErrorNetworkAccess );
			}
		}

		/// <summary>
		/// The close button is both AcceptButton and returns DialogResult.OK, so Enter or a click
		/// ends the dialog; Load is wired here, so the fetch runs when the form is first shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_Configure = new System.Windows.Forms.TextBox();
			this.button_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox_Configure
			// 
			this.textBox_Configure.Location = new System.Drawing.Point(12, 12);
			this.textBox_Configure.Multiline = true;
			this.textBox_Configure.Name = "textBox_Configure";
			this.textBox_Configure.ReadOnly = true;
			this.textBox_Configure.Size = new System.Drawing.Size(400, 100);
			this.textBox_Configure.TabIndex = 1;
			// 
			// button_Close
			// 
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Close.Location = new System.Drawing.Point(312, 122);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(100, 28);
			this.button_Close.TabIndex = 0;
			this.button_Close.Text = "閉じる";
			// 
			// FormPreviewConfigure
			// 
			this.AcceptButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(424, 162);
			this.Controls.Add(this.textBox_Configure);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPreviewConfigure";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "現在の配信設定の確認";
			this.Load += new System.EventHandler(this.FormPreviewConfigure_Load);
			this.ResumeLayout(false);
		}
	}
}
