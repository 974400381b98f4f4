/*
 * Shows a window with a checked list that Utils.LoadEvilFlag fills, a Language menu and an item
 * that opens InputID. Main reads the config first, and the form keeps that ConfigOptions object.
 * OnLanguage changes it and writes it back only after the chosen .lng file loads.
 */
namespace Yammy
{
	/// <summary>
	/// The main window: the profile list, the Language menu and the menu item that opens InputID
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private ConfigOptions m_opts;
		private System.Windows.Forms.CheckedListBox m_lstUserList;

		[System.STAThread]
		static void Main()
		{
			// Loads the settings and the language that InputID reads its texts from
			ConfigOptions opts = Utils.ReadConfig();
			System.Windows.Forms.Application.Run( new MainForm( opts ) );
		}

		public MainForm( ConfigOptions opts )
		{
			m_opts = opts;
			this.Text = "Yammy";

			System.Windows.Forms.MenuItem languageMenu = new System.Windows.Forms.MenuItem( "Language" );
			Utils.BuildLanguageMenu( languageMenu, new System.EventHandler( OnLanguage ) );
			System.Windows.Forms.MenuItem idsItem = new System.Windows.Forms.MenuItem( "Enter IDs...", new System.EventHandler( OnInputID ) );
			this.Menu = new System.Windows.Forms.MainMenu( new System.Windows.Forms.MenuItem[] { languageMenu, idsItem } );

			m_lstUserList = new System.Windows.Forms.CheckedListBox();
			m_lstUserList.Dock = System.Windows.Forms.DockStyle.Fill;
			Utils.LoadEvilFlag( m_lstUserList );
			this.Controls.Add( m_lstUserList );
		}

		private void OnLanguage( object sender, System.EventArgs e )
		{
			// The item's label is the language's display name, mapped back to the file name that
			// setLocale extends with .lng.
			string language = Utils.GetLanguageFileName( ((System.Windows.Forms.MenuItem)sender).Text );
			// If the file fails to load, the old texts stay and the config is not written.
			if( _Localization.Localization.Instance.setLocale( language ) )
			{
				m_opts.CurrentLanguage = language;
				Utils.WriteConfig( m_opts );
			}
		}

		private void OnInputID( object sender, System.EventArgs e )
		{
			InputID dlg = new InputID();
			if( dlg.ShowDialog( this ) == System.Windows.Forms.DialogResult.OK )
				this.Text = dlg.getYahooID() + " / " + dlg.getOtherID();
			// A form shown with ShowDialog is not disposed on closing, so it is freed here.
			dlg.Dispose();
		}
	}
}
