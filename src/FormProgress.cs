/*****************************************************************************
/*
/*	進捗表示フォーム
/*
*****************************************************************************/
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalraRa
{
	public class FormProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.ProgressBar progressBar;

		public FormProgress()
		{
			InitializeComponent();
		}

		//------------------------------
		// オーナーの上にモードレスで表示
		//------------------------------
		public void BeginDialog( Form owner )
		{
			// Show with an owner keeps this modeless window above the owner without blocking the
			// caller.
			this.Show( owner );
			// Centres on the owner after Show; StartPosition is Manual, so this Location is kept.
			// E.g. owner Left 100, Width 600, own Width 400 gives X = 100 + 100 = 200.
			this.Location = new Point( owner.Left + ( owner.Width - this.Width ) / 2, owner.Top + ( owner.Height - this.Height ) / 2 );
			this.Refresh();
		}

		//------------------------------
		// 進捗の表示を更新（即時再描画）
		//------------------------------
		public void SetProgress( string text, int value, int total )
		{
			label_Message.Text = text;
			// Maximum is set before Value, because a Value above the old Maximum would throw
			// ArgumentOutOfRangeException; value must also stay within 0..total.
			progressBar.Maximum = total;
			progressBar.Value = value;
			// Refresh paints at once instead of waiting for the message loop, so the new text and
			// bar show even while the caller keeps working.
			this.Refresh();
			label_Message.Refresh();
		}

		//------------
		// 表示終了
		//------------
		public void EndDialog()
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label_Message = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label_Message
			// 
			this.label_Message.Location = new System.Drawing.Point(12, 12);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(360, 20);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 40);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 23);
			// 
			// FormProgress
			// 
			this.ClientSize = new System.Drawing.Size(384, 78);
			this.ControlBox = false;
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
	}
}
