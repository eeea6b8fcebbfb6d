// Runs the program as Program.Main starts it, against the stand-in server of stubs/,
// and drives its window from timers on the program's own message loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Timer = System.Windows.Forms.Timer;

namespace ZalraRa.Tests
{
	/// <summary>
	/// Each test gets its own server process on port 80 from SetUp, which TearDown kills; Run
	/// invokes Program.Main on the test thread, so every step runs inside that program's message
	/// loop and Run returns only after the loop ends.
	/// </summary>
	public abstract class AppTest
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		protected string m_desktop;
		protected string m_serverData;
		protected string m_fileToPick;		// typed into a file dialog; null keeps its preset name
		protected List<string> m_shown;	// message boxes and preview texts, in order
		Process m_server;

		[SetUp]
		public void StartServer()
		{
			m_shown = new List<string>();
			m_fileToPick = null;
			// A fresh temp root per test keeps desktop and server files from carrying over between
			// tests.
			string root = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) );
			m_desktop = Directory.CreateDirectory( Path.Combine( root, "Desktop" ) ).FullName;
			m_serverData = Path.Combine( root, "server" );
			// Points the process's desktop location at the temp folder, where the tests put and
			// look for desktop files.
			Environment.SetEnvironmentVariable( "XDG_DESKTOP_DIR", m_desktop );
			string stub = Path.Combine( TestContext.CurrentContext.TestDirectory, "../../../../stubs/httpd_stub.py" );
			// Fails early if something already listens on port 80, since requests would otherwise
			// reach that other process.
			Assert.IsFalse( Listening(), "port 80 is already in use" );
			m_server = Process.Start( new ProcessStartInfo( "python3", "\"" + stub + "\" --data \"" + m_serverData + "\"" ) { UseShellExecute = false } );
			// Polls up to 100 times at 100 ms, about 10 s, for the server to accept connections.
			for( int i = 0; i < 100 && !Listening(); i++ ) {
				Thread.Sleep( 100 );
			}
			Assert.IsFalse( m_server.HasExited, "the stand-in server did not start" );
		}

		/// <summary>
		/// A completed connect means something accepts on port 80; a SocketException, such as a
		/// refusal, counts as not listening.
		/// </summary>
		static bool Listening()
		{
			try {
				new TcpClient( "127.0.0.1", 80 ).Close();
				return true;
			}
			catch( SocketException ) {
				return false;
			}
		}

		[TearDown]
		public void StopServer()
		{
			// StopServer may already have run earlier in a test, so Kill is skipped once the
			// process has exited; WaitForExit waits in both cases.
			if( !m_server.HasExited ) {
				m_server.Kill();
			}
			m_server.WaitForExit();
		}

		protected string ServerFile( string name )
		{
			return Path.Combine( m_serverData, name );
		}

		protected static T Get<T>( object owner, string field )
		{
			// GetField returns null for a missing field name, so a wrong name fails here with
			// NullReferenceException.
			return (T)owner.GetType().GetField( field, Private ).GetValue( owner );
		}

		protected static void Click( FormMain form, string button )
		{
			Get<Button>( form, button ).PerformClick();
		}

		/// <summary>
		/// Invokes a non-public one-argument method by name, used to call protected On… event
		/// methods directly.
		/// </summary>
		protected static void Raise( Control control, string method, EventArgs args )
		{
			control.GetType().GetMethod( method, Private ).Invoke( control, new object[] { args } );
		}

		/// <summary>
		/// Pumps messages up to 100 times at 50 ms, about 5 s; a timeout returns silently and
		/// leaves the later asserts to fail.
		/// </summary>
		protected static void WaitFor( Func<bool> done )
		{
			for( int i = 0; i < 100 && !done(); i++ ) {
				Application.DoEvents();
				Thread.Sleep( 50 );
			}
		}

		protected static void StartProgram()
		{
			// Main is non-public, static and takes no arguments; the call blocks until the
			// program's message loop ends.
			typeof( FormMain ).Assembly.GetType( "ZalraRa.Program" ).GetMethod( "Main", BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null, null );
		}

		//----------------------------------------------------------------
		// Closes each message box, file dialog and preview on this thread's loop
		//----------------------------------------------------------------
		protected Timer StartCloser()
		{
			// Runs every 100 ms; the ToList copy is needed because closing a form changes
			// OpenForms during the loop.
			Timer closer = new Timer { Interval = 100 };
			closer.Tick += ( s, e ) => {
				foreach( Form form in Application.OpenForms.Cast<Form>().ToList() ) {
					if( form.GetType().Name == "MessageBoxForm" ) {
						m_shown.Add( Get<string>( form, "msgbox_text" ) );
						form.Close();
					}
					else if( form is FormPreviewConfigure ) {
						m_shown.Add( Get<TextBox>( form, "textBox_Configure" ).Text );
						form.Close();
					}
					else if( form.AcceptButton != null && form.GetType().FullName.Contains( "CommonDialog" ) ) {
						if( m_fileToPick != null ) {
							Control name = (Control)typeof( FileDialog ).GetField( "fileNameComboBox", Private ).GetValue( Get<object>( form, "owner" ) );
							name.Text = m_fileToPick;
						}
						form.AcceptButton.PerformClick();
					}
				}
			};
			closer.Start();
			return closer;
		}

		//----------------------------------------------------------------
		// Starts the program and runs each step on its main window in turn
		//----------------------------------------------------------------
		protected void Run( params Action<FormMain>[] steps )
		{
			Exception failure = null;
			int next = 0;
			bool busy = false;
			Timer closer = StartCloser();
			Timer stepper = new Timer { Interval = 200 };
			stepper.Tick += ( s, e ) => {
				FormMain form = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
				// Waits while a dialog, progress window or message box is open, and while a step
				// is still running, since a step that pumps messages can let this timer tick
				// again.
				if( busy || form == null || Application.OpenForms.Count > 1 ) {
					return;
				}
				busy = true;
				try {
					if( next < steps.Length ) {
						// next is increased before the call, so on failure it is the one-based
						// step number: a throw in the second step reports "step 2 failed".
						steps[next++]( form );
					}
					else {
						// After the last step the loop is ended so StartProgram returns.
						Application.Exit();
					}
				}
				catch( Exception ex ) {
					failure = ex;
					Application.Exit();
				}
				busy = false;
			};
			stepper.Start();
			StartProgram();
			stepper.Stop();
			closer.Stop();
			if( failure != null ) {
				throw new Exception( "step " + next + " failed", failure );
			}
		}
	}
}
