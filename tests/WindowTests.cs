// The window: load, help texts, second start, dragging and ending
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using res = ZalraRa.Properties.Resources;

namespace ZalraRa.Tests
{
	public class WindowTests : AppTest
	{
		[Test]
		public void LoadShowsTextsAndArt()
		{
			Run( form => {
				Assert.AreEqual( res.WindowTitle, form.Text );
				Assert.AreEqual( new[] { res.ColumnHeader1, res.ColumnHeader2, res.ColumnHeader3, res.ColumnHeader4 },
					Get<ExtListView>( form, "listView_History" ).Columns.Cast<ColumnHeader>().Select( c => c.Text ) );
				Assert.AreEqual( "Version 1.0.5", Get<Label>( form, "label_Version" ).Text );
				Assert.IsNotNull( Get<Bitmap>( form, "m_bmpBackGround" ) );
				Assert.IsNotNull( Get<PictureBox>( form, "picture_Logo" ).Image );
				Assert.IsNotNull( Get<PictureBox>( form, "picture_Title" ).Image );
				Assert.IsNotNull( Get<Button>( form, "button_SaveAsCSV" ).BackgroundImage );
			} );
			// Expects a normal load to show no message box.
			Assert.IsEmpty( m_shown );
		}

		[Test]
		public void WithoutServerLoadAndRefreshShowNetworkError()
		{
			// With the server stopped before start, load is expected to show the network error and
			// the session-count failure, and the refresh one more network error.
			StopServer();
			Run( form => Click( form, "button_UpdateList" ) );
			Assert.AreEqual( new[] { res.ErrorNetworkAccess, res.GetMaxSession_Failure, res.ErrorNetworkAccess }, m_shown );
		}

		[Test]
		public void HelpButtonsLoadTheirOwnText()
		{
			var help = new Dictionary<string, string>();
			Run( form => {
				// Each help text is read right after its click, since the next click replaces the
				// text in rtfHelp.
				foreach( string name in new[] { "UploadInitTool", "DiscardInitTool", "DisplayCurrentVersion", "MaxSessions" } ) {
					Click( form, "button_" + name + "_Help" );
					help[name] = Get<RichTextBox>( form, "rtfHelp" ).Text;
				}
			} );
			StringAssert.Contains( "アップロードします", help["UploadInitTool"] );
			StringAssert.Contains( "削除します", help["DiscardInitTool"] );
			StringAssert.Contains( "アップロード日時", help["DisplayCurrentVersion"] );
			StringAssert.Contains( "セッション数の上限", help["MaxSessions"] );
		}

		[Test]
		public void SecondStartIsRefused()
		{
			var second = new List<string>();
			int windows = 0;
			Run( form => {
				// The second program runs on its own thread with its own closer, because a Windows
				// Forms timer ticks only on its creating thread's message loop; WaitFor keeps the
				// first program's loop running meanwhile.
				Thread thread = new Thread( () => {
					var closer = StartCloser();
					StartProgram();
					closer.Stop();
				} );
				thread.Start();
				WaitFor( () => !thread.IsAlive );
				windows = Application.OpenForms.OfType<FormMain>().Count();
			} );
			Assert.AreEqual( new[] { res.ErrorMultipleRunning }, m_shown );
			Assert.AreEqual( 1, windows );
		}

		[Test]
		public void TopStripDragsTheWindow()
		{
			Point start = Point.Empty, dragged = Point.Empty, below = Point.Empty;
			Run( form => {
				start = form.Location;
				// A press at y 10 and a move of (50, 30) is expected to shift the window by that
				// amount; the second press at y 100 lies outside the top strip, so its move is
				// expected to leave the window where it is.
				Raise( form, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, 100, 10, 0 ) );
				Raise( form, "OnMouseMove", new MouseEventArgs( MouseButtons.Left, 0, 150, 40, 0 ) );
				Raise( form, "OnMouseUp", new MouseEventArgs( MouseButtons.Left, 1, 150, 40, 0 ) );
				dragged = form.Location;
				Raise( form, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, 100, 100, 0 ) );
				Raise( form, "OnMouseMove", new MouseEventArgs( MouseButtons.Left, 0, 150, 140, 0 ) );
				below = form.Location;
			} );
			Assert.AreEqual( new Point( start.X + 50, start.Y + 30 ), dragged );
			Assert.AreEqual( dragged, below );
		}

		[Test]
		public void QuitAndCloseEndTheProgram()
		{
			// Each button gets its own Run, and open starts at -1 so a step that never ran fails;
			// zero open forms right after the click means the program ended.
			foreach( string button in new[] { "button_Quit", "button_Close" } ) {
				int open = -1;
				Run( form => {
					Click( form, button );
					open = Application.OpenForms.Count;
				} );
				Assert.AreEqual( 0, open, button );
			}
		}
	}
}
