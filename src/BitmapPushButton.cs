/*****************************************************************************
/*
/*	ビットマップ付きプッシュボタン
/*
*****************************************************************************/
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalraRa
{
	public class BitmapPushButton : System.Windows.Forms.Button
	{
		//----------------------------------------------------------------
		// 埋め込みリソースのビットマップ（name + ".bmp"）をボタンに表示する
		//----------------------------------------------------------------
		public void SetButtonImage( string name )
		{
			// Bitmap(Type, name) resolves the name under this type's namespace, as FormMain does.
			this.BackgroundImage = new Bitmap( this.GetType(), name + ".bmp" );
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ForeColor = Color.Black;
		}
	}
}
