// The distribution-setting jobs: upload with FormProgress, clear, and FormPreviewConfigure
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using res = ZalraRa.Properties.Resources;

namespace ZalraRa.Tests
{
	public class SettingTests : AppTest
	{
		string Stored( string name )
		{
			return Path.Combine( ServerFile( "upload" ), name );
		}

		[Test]
		public void UploadSendsFileByteForByte()
		{
			// Seed 1 makes these 100000 bytes the same on every run.
			byte[] exe = new byte[100000];
			new Random( 1 ).NextBytes( exe );
			File.WriteAllBytes( Path.Combine( m_desktop, "InitTool.exe" ), exe );
			// The second file holds only the first 10 bytes, so the stored contents tell the two
			// uploads apart.
			File.WriteAllBytes( Path.Combine( m_desktop, "初期化ツール.exe" ), exe.Take( 10 ).ToArray() );
			File.WriteAllText( ServerFile( "account" ), "admin\nsecret\n" );	// as tests/App.config sets it
			// -1 makes the assertion fail if the step never ran.
			int progressOpen = -1;
			byte[] first = null;
			Run( form => {
				Click( form, "button_UploadInitTool" );
				// Expects the progress window to be closed by the time the click returns; WaitFor
				// then allows up to 5 s for the success message.
				progressOpen = Application.OpenForms.OfType<FormProgress>().Count();
				WaitFor( () => m_shown.Count == 1 );
				first = File.ReadAllBytes( Stored( "InitTool.exe" ) );
				// The first upload accepts the dialog's preset name; the second types the other
				// file name into it.
				m_fileToPick = "初期化ツール.exe";
				Click( form, "button_UploadInitTool" );
				WaitFor( () => m_shown.Count == 2 );
			} );
			Assert.AreEqual( 0, progressOpen );
			Assert.AreEqual( exe, first );
			Assert.AreEqual( new[] { res.Upload_Success, res.Upload_Success }, m_shown );
			// Expects only the second file on the server, so a new upload replaces the old one.
			Assert.AreEqual( new[] { "初期化ツール.exe" }, Directory.GetFiles( ServerFile( "upload" ) ).Select( Path.GetFileName ) );
			Assert.AreEqual( exe.Take( 10 ).ToArray(), File.ReadAllBytes( Stored( "初期化ツール.exe" ) ) );
		}

		[Test]
		public void ClearThenNothingLeft()
		{
			File.WriteAllText( Stored( "InitTool.exe" ), "MZ" );
			// Expects the first discard to succeed and the second to report that nothing is
			// stored.
			Run( form => Click( form, "button_DiscardInitTool" ), form => Click( form, "button_DiscardInitTool" ) );
			Assert.AreEqual( new[] { res.UploadClear_Success, res.UploadClear_Empty }, m_shown );
		}

		[Test]
		public void PreviewShowsStoredFileThenEmpty()
		{
			File.WriteAllText( Stored( "InitTool.exe" ), "MZ" );
			// Three entries are expected in order: the preview text, the discard message and the
			// empty preview; the "2" line matches the two bytes of "MZ".
			Run( form => Click( form, "button_DisplayCurrentVersion" ),
				form => Click( form, "button_DiscardInitTool" ),
				form => Click( form, "button_DisplayCurrentVersion" ) );
			Assert.AreEqual( 3, m_shown.Count );
			StringAssert.StartsWith( "InitTool.exe\r\n2\r\n", m_shown[0] );
			Assert.AreEqual( res.UploadClear_Empty, m_shown[2] );
		}
	}
}
