/*
 * Tests Localization, InputID, MainForm and the Utils config, menu and profile helpers against the
 * real working folder and the current user's registry. xUnit makes a new instance for each test.
 * So the constructor writes Zz.lng beside English.lng before each test, and Dispose removes that
 * file and both registry trees afterwards.
 */
namespace Yammy.Tests
{
	// One class, so the tests that share the registry, the working folder and the active
	// language run one at a time.
	public class YammyTests : System.IDisposable
	{
		private static _Localization.Localization Loc
		{
			get { return _Localization.Localization.Instance; }
		}

		// A second language beside English.lng in the working folder
		public YammyTests()
		{
			// setLocale skips the first line, so Zzish is only the menu name, and Zz defines
			// BUT_OK alone.
			System.IO.File.WriteAllLines( "Zz.lng", new string[] { "Zzish", "BUT_OK=Zok" } );
		}

		public void Dispose()
		{
			// File.Delete does not throw for a missing file, which matters after the fallback test
			// has already deleted it.
			System.IO.File.Delete( "Zz.lng" );
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree( @"Software\Yammy", false );
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree( @"Software\Yahoo\Pager\profiles", false );
		}

		[Xunit.Fact]
		public void SetLocaleLoadsAFileAndKeepsTheOldTextsWhenThereIsNone()
		{
			Xunit.Assert.True( Loc.setLocale( "English" ) );
			Xunit.Assert.Equal( "Cancel", Loc.getString( _Localization.Localization.LangMap.BUT_CANCEL ) );
			// Klingon.lng is absent, so setLocale returns false and the English table loaded two
			// lines up is still in place.
			Xunit.Assert.False( Loc.setLocale( "Klingon" ) );
			Xunit.Assert.Equal( "Cancel", Loc.getString( _Localization.Localization.LangMap.BUT_CANCEL ) );
		}

		[Xunit.Fact]
		public void InputIDShowsTheLanguageAndReturnsWhatIsTyped()
		{
			Loc.setLocale( "English" );
			InputID dlg = new InputID();
			Xunit.Assert.Equal( "Enter IDs", dlg.Text );
			Xunit.Assert.Equal( "Yahoo ID", dlg.Controls["lblYahooID"].Text );
			Xunit.Assert.Equal( "Other ID", dlg.Controls["lblOtherID"].Text );
			Xunit.Assert.Equal( "OK", dlg.Controls["butOk"].Text );
			Xunit.Assert.Equal( "Cancel", dlg.Controls["butCancel"].Text );

			dlg.Controls["txtYahooID"].Text = "alice";
			Xunit.Assert.Equal( "alice", dlg.getYahooID() );
			Xunit.Assert.Equal( "", dlg.getOtherID() );
			dlg.Dispose();
		}

		[Xunit.Fact]
		public void ReadConfigGivesBackWhatWriteConfigStoredOrFallsBackToEnglish()
		{
			ConfigOptions opts = new ConfigOptions();
			opts.CurrentLanguage = "Zz";
			opts.YahooProfilesPath = "/tmp/profiles";
			Utils.WriteConfig( opts );

			ConfigOptions read = Utils.ReadConfig();
			Xunit.Assert.Equal( "Zz", read.CurrentLanguage );
			Xunit.Assert.Equal( "/tmp/profiles", read.YahooProfilesPath );
			Xunit.Assert.Equal( "Zok", Loc.getString( _Localization.Localization.LangMap.BUT_OK ) );

			// With its file gone, the stored language cannot load, so ReadConfig is expected to
			// fall back to English and reload its texts.
			System.IO.File.Delete( "Zz.lng" );
			Xunit.Assert.Equal( "English", Utils.ReadConfig().CurrentLanguage );
			Xunit.Assert.Equal( "OK", Loc.getString( _Localization.Localization.LangMap.BUT_OK ) );
		}

		[Xunit.Fact]
		public void ReadConfigLoadsEnglishOnTheFirstRun()
		{
			// Zz is loaded first so the next assertion shows that ReadConfig replaced it. Dispose
			// removes Software\Yammy after each test, so no stored language exists here.
			Loc.setLocale( "Zz" );
			Utils.ReadConfig();
			Xunit.Assert.Equal( "OK", Loc.getString( _Localization.Localization.LangMap.BUT_OK ) );
			Xunit.Assert.Equal( "English", Microsoft.Win32.Registry.CurrentUser.OpenSubKey( @"Software\Yammy" ).GetValue( "Language" ) );
		}

		[Xunit.Fact]
		public void LoadEvilFlagListsOnlyProfilesTickedByTheirArchiveFlag()
		{
			// The Alerts, Archive and YbSkin keys must be skipped, so only on and off are listed.
			// Enabled 1 ticks a profile and 0 leaves it unticked.
			Microsoft.Win32.RegistryKey profiles = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( @"Software\Yahoo\Pager\profiles" );
			profiles.CreateSubKey( @"on\Archive" ).SetValue( "Enabled", "1" );
			profiles.CreateSubKey( @"off\Archive" ).SetValue( "Enabled", "0" );
			profiles.CreateSubKey( "Alerts" );
			profiles.CreateSubKey( "Archive" );
			profiles.CreateSubKey( "YbSkin" );
			profiles.Close();

			System.Windows.Forms.CheckedListBox list = new System.Windows.Forms.CheckedListBox();
			Utils.LoadEvilFlag( list );
			Xunit.Assert.Equal( 2, list.Items.Count );
			Xunit.Assert.True( list.GetItemChecked( list.Items.IndexOf( "on" ) ) );
			Xunit.Assert.False( list.GetItemChecked( list.Items.IndexOf( "off" ) ) );
		}

		[Xunit.Fact]
		public void BuildLanguageMenuNamesEachFileByItsFirstLine()
		{
			System.Windows.Forms.MenuItem menu = new System.Windows.Forms.MenuItem();
			// A null handler does no harm because no item is clicked.
			Utils.BuildLanguageMenu( menu, null );
			Xunit.Assert.Equal( 2, menu.MenuItems.Count );
			// The item order is not asserted, so both concatenations are accepted.
			Xunit.Assert.Contains( menu.MenuItems[0].Text + menu.MenuItems[1].Text, new string[] { "EnglishZzish", "ZzishEnglish" } );
			Xunit.Assert.Equal( "Zz", Utils.GetLanguageFileName( "Zzish" ) );
			Xunit.Assert.Equal( "English", Utils.GetLanguageFileName( "English" ) );
		}

		[Xunit.Fact]
		public void ChoosingALanguageInTheMainWindowLoadsAndStoresIt()
		{
			MainForm form = new MainForm( Utils.ReadConfig() );
			// MenuItems[0] is the Language menu, added first in the MainForm constructor.
			// PerformClick raises Click and so runs OnLanguage.
			foreach( System.Windows.Forms.MenuItem item in form.Menu.MenuItems[0].MenuItems )
			{
				if( item.Text == "Zzish" )
					item.PerformClick();
			}
			Xunit.Assert.Equal( "Zok", Loc.getString( _Localization.Localization.LangMap.BUT_OK ) );
			Xunit.Assert.Equal( "Zz", Microsoft.Win32.Registry.CurrentUser.OpenSubKey( @"Software\Yammy" ).GetValue( "Language" ) );
			form.Dispose();
		}
	}
}
