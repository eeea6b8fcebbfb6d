/*****************************************************************************
/*
/*	ソートマーク表示付きリストビュー
/*
*****************************************************************************/
using System;
using System.Windows.Forms;

namespace ZalraRa
{
	public class ExtListView : System.Windows.Forms.ListView
	{
		public enum Order { Asc, Desc }

		const string MarkAsc = " ▲";
		const string MarkDesc = " ▼";

		//----------------------------------------------------------------
		// ソート対象カラムのヘッダに並び順のマークを付け、他のカラムから外す
		// (幅はヘッダに合わせる)
		//----------------------------------------------------------------
		public void SetSortMark( int column, Order order )
		{
			for( int i = 0; i < this.Columns.Count; i++ ) {
				ColumnHeader header = this.Columns[i];
				string text = header.Text;
				if( text.EndsWith( MarkAsc ) || text.EndsWith( MarkDesc ) ) {
					// Both marks are two characters long, so cutting MarkAsc.Length removes either
					// one, e.g. "Serial ▼" becomes "Serial" before a mark may be added again.
					text = text.Substring( 0, text.Length - MarkAsc.Length );
				}
				// Only the chosen column gets a mark; a column index outside the range leaves
				// every header unmarked.
				if( i == column ) {
					text += ( order == Order.Asc ) ? MarkAsc : MarkDesc;
				}
				header.Text = text;
				// Every column, marked or not, is sized to its header text, so its width follows
				// an added or removed mark.
				this.AutoResizeColumn( i, ColumnHeaderAutoResizeStyle.HeaderSize );
			}
		}
	}
}
