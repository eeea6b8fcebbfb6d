// The update log, its sort, erase and CSV jobs and the session count, against the stand-in server
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using res = ZalraRa.Properties.Resources;

namespace ZalraRa.Tests
{
	/// <summary>
	/// NUnit runs the base SetUp first, so the server is already running when the two-line log is
	/// written.
	/// </summary>
	public class LogTests : AppTest
	{
		/// <summary>
		/// Tab-separated date, serial, old and new values; the serials are in descending order so a
		/// sort visibly changes them.
		/// </summary>
		const string Log = "2026/12/01 10:00\tSN200\t旧A\t新A\n2026/12/02 11:30\tSN100\t旧B\t新B\n";

		[SetUp]
		public void WriteLog()
		{
			File.WriteAllText( ServerFile( "update_log.tsv" ), Log );
		}

		static string[] Serials( FormMain form )
		{
			// Sub-item 1 is the serial column.
			return Get<ExtListView>( form, "listView_History" ).Items.Cast<ListViewItem>().Select( i => i.SubItems[1].Text ).ToArray();
		}

		[Test]
		public void RefreshAddsOnlyNewLinesAndClearsOnEmpty()
		{
			string[] loaded = null, refreshed = null, emptied = null;
			// Appending one line and refreshing is expected to add only SN300; an emptied file is
			// expected to clear the list. AreEquivalent ignores order.
			Run( form => {
				loaded = Serials( form );
				File.AppendAllText( ServerFile( "update_log.tsv" ), "2026/12/03 09:15\tSN300\t旧C\t新C\n" );
				Click( form, "button_UpdateList" );
				refreshed = Serials( form );
				File.WriteAllText( ServerFile( "update_log.tsv" ), "" );
				Click( form, "button_UpdateList" );
				emptied = Serials( form );
			} );
			CollectionAssert.AreEquivalent( new[] { "SN200", "SN100" }, loaded );
			CollectionAssert.AreEquivalent( new[] { "SN200", "SN100", "SN300" }, refreshed );
			Assert.IsEmpty( emptied );
		}

		[Test]
		public void ColumnClickSortsAndFlipsWithMark()
		{
			string[] first = null, second = null;
			string[] headers = null;
			Run( form => {
				ExtListView list = Get<ExtListView>( form, "listView_History" );
				// The first click on column 1 is expected to sort ascending and the second to flip
				// it; clicking column 2 is expected to move the ▲ mark to the third header and
				// strip it from the second.
				Raise( list, "OnColumnClick", new ColumnClickEventArgs( 1 ) );
				first = Serials( form );
				Raise( list, "OnColumnClick", new ColumnClickEventArgs( 1 ) );
				second = Serials( form );
				Raise( list, "OnColumnClick", new ColumnClickEventArgs( 2 ) );
				headers = list.Columns.Cast<ColumnHeader>().Select( c => c.Text ).ToArray();
			} );
			Assert.AreEqual( new[] { "SN100", "SN200" }, first );
			Assert.AreEqual( new[] { "SN200", "SN100" }, second );
			Assert.AreEqual( new[] { res.ColumnHeader1, res.ColumnHeader2, res.ColumnHeader3 + " ▲", res.ColumnHeader4 }, headers );
		}

		[Test]
		public void EraseEmptiesServerLogAndList()
		{
			string[] after = null;
			Run( form => {
				Click( form, "button_EraseHistory" );
				after = Serials( form );
			} );
			Assert.IsEmpty( after );
			Assert.AreEqual( "", File.ReadAllText( ServerFile( "update_log.tsv" ) ) );
			// The expected message carries the count 2, one per log line.
			Assert.AreEqual( new[] { "更新履歴を2件消去しました。" }, m_shown );
		}

		[Test]
		public void SaveAsCsvWritesServerLog()
		{
			Run( form => Click( form, "button_SaveAsCSV" ) );
			// Expects report.csv on the desktop to be the log with CRLF line endings and tabs
			// unchanged.
			Assert.AreEqual( Log.Replace( "\n", "\r\n" ), File.ReadAllText( Path.Combine( m_desktop, "report.csv" ) ) );
		}

		[Test]
		public void MaxSessionsShowsAndStoresServerValue()
		{
			// The server presets 5, which the combo box is expected to show after load; choosing
			// 20 is expected to store it on the server and show the success message.
			File.WriteAllText( ServerFile( "session_count" ), "5" );
			string shown = null;
			Run( form => {
				ComboBox box = Get<ComboBox>( form, "comboBox_MaxSessions" );
				shown = box.Text;
				box.SelectedItem = "20";
			} );
			Assert.AreEqual( "5", shown );
			Assert.AreEqual( "20", File.ReadAllText( ServerFile( "session_count" ) ) );
			Assert.AreEqual( new[] { res.SetMaxSession_Success }, m_shown );
		}
	}
}
