namespace Yammy
{
	/// <summary>
	/// Î¡ñáôçìáôéêÝò áðïèçêåýóåéò áðïèçêåýïíôáé åäþ
	/// </summary>
	public sealed class ConfigOptions
	{

		public string YahooProfilesPath
		{
			set { m_yahoo_profiles_path = value; }
			get { return m_yahoo_profiles_path; }
		}

		public string CurrentLanguage
		{
			set { m_current_language = value; }
			get { return m_current_language; }
		}


		private string m_yahoo_profiles_path;
		private string m_current_language;

	}

	/// <summary>
	/// õðçñåóéåò, æùïäüêïé
	/// </summary>
	public sealed class Utils
	{
		/// <summary>
		/// Starts from built-in defaults and overwrites them with registry values; on a first run
		/// it creates the key and stores those defaults.
		/// </summary>
		public static ConfigOptions ReadConfig()
		{
			ConfigOptions opts = new ConfigOptions();

			// Ãéá áñ÷Þ êáèïñßæù template ôéìÝò
			opts.YahooProfilesPath = @"C:\Program Files\Yahoo!\Messenger\Profiles";
			// Fallback locale, used when the stored language cannot be loaded.
			opts.CurrentLanguage	= "English";

			
			// Äéáâáæù ôï status áðü ôï registry			
			Microsoft.Win32.RegistryKey myKey = null;
			// Opened read-only, so this handle is never written to; WriteConfig reopens the key
			// writable.
			myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( @"Software\Yammy" );

			if( myKey!= null )
			{
				// îÝñù öüñôùóç ôçò ãëþóóáò
				string chosenLang = (string)myKey.GetValue("Language", "English" );
				
				// ÐñïóðÜèåéá íá öüñôùóù ôçí åðéëåãìÝíç
				if (_Localization.Localization.Instance.setLocale(chosenLang))
					opts.CurrentLanguage = chosenLang;
				else
					// Áðïôõ÷ßá, öüñôùóå ôçí default
					_Localization.Localization.Instance.setLocale(opts.CurrentLanguage);	

				// îÝñù öüñôùóç ôïõ âÜóç ñïöéëïý
				opts.YahooProfilesPath = (string)myKey.GetValue("Profile-Path",opts.YahooProfilesPath);

			}
			else
			{
				// Ôï registry êëåéäß äåí õðÜñ÷åé. ÓõíåðÜãåôáé ðùò
				// åßíáé ðñþôç öïñÜ ðïõ ôñÝ÷åôå ôï ðñüãñáììá, ãéáôß ç
				// ëçøç default áðïèçêåýåé ôéìÝò
				myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( @"Software\Yammy" );

				// Only the newly created key is filled in; the fallback language is loaded.
				_Localization.Localization.Instance.setLocale(opts.CurrentLanguage);
				if( myKey != null )
				{
					myKey.SetValue("Language",			"English" );
					myKey.SetValue("Profile-Path",	opts.YahooProfilesPath );
				}
			}
			if( myKey != null )
				myKey.Close();
			return opts;
		}

		public static void WriteConfig( ConfigOptions opts )
		{

			// Äéáâáæù ôï status áðü ôï registry			
			Microsoft.Win32.RegistryKey myKey = null;
			// The second argument makes the key writable; without it SetValue would throw.
			myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( @"Software\Yammy", true );
			
			if( myKey == null )
			{
				myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( @"Software\Yammy" );
			}

			myKey.SetValue( "Language"    , opts.CurrentLanguage );
			myKey.SetValue( "Profile-Path", opts.YahooProfilesPath );
			myKey.Close();
		}

		/// <summary>
		/// Adds one checked-list entry per messenger profile, ticked only when its Archive\Enabled
		/// value is "1".
		/// </summary>
		public static void LoadEvilFlag( System.Windows.Forms.CheckedListBox lstUserList )
		{
			Microsoft.Win32.RegistryKey myKey			= null;
			Microsoft.Win32.RegistryKey profileKey	= null;
			myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( @"Software\Yahoo\Pager\profiles" );

			if( myKey == null )
				return;
			
			string[] profiles	= myKey.GetSubKeyNames();
			bool profileEnabled;
			string value;
			foreach( string profile in profiles )
			{
				// These subkeys sit beside the profiles but are not accounts, so they are skipped.
				if( profile.Equals("Alerts", System.StringComparison.OrdinalIgnoreCase) || profile.Equals("Archive", System.StringComparison.OrdinalIgnoreCase) || profile.Equals("YbSkin", System.StringComparison.OrdinalIgnoreCase))
					continue;
				profileEnabled = false;
				profileKey = null;

				try
				{
					profileKey = myKey.OpenSubKey( profile + "\\Archive" );
					if( profileKey != null )
					{
						// Load whether we want to log this profile
						value = profileKey.GetValue( "Enabled", "0" ).ToString();
						if( value.Equals("1") )
							profileEnabled = true;
					}
				}
				catch
				{
					// This profile has no Archiving settings, and it'll throw an "Access Violation"
				}
				finally
				{
					// Runs even when reading the Archive key failed, so every profile is listed,
					// unticked on error.
					lstUserList.Items.Add( profile, profileEnabled );
					if( profileKey != null )
						profileKey.Close();
				}
			}

			myKey.Close();
		}
		
		// Hashtable name -> lng file
		private static System.Collections.Hashtable m_langHash;

		/// <summary>
		/// Each *.lng file in the working directory becomes one menu item named after its first
		/// line, all sharing one click handler.
		/// </summary>
		public static void BuildLanguageMenu(System.Windows.Forms.MenuItem menu, System.EventHandler evtHandler)
		{
			System.Windows.Forms.MenuItem item;

			// Get a list of language files
			string[] files = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(),"*.lng");

			// No language files or directory doesn't exist
			if( files == null )
				return;

			// This happens once and then langHash maps
			// a LanguageName to a filename
			m_langHash = new System.Collections.Hashtable();

			foreach (string file in files)
			{
				// Read first line of file, this is the 'LangName'
				System.IO.StreamReader sr = new System.IO.StreamReader(file,System.Text.Encoding.UTF8);
				string menuLangName = sr.ReadLine();
				sr.Close();
				// An empty file has no name line and gives no menu item
				if( menuLangName == null )
					continue;

				string lngFile = System.IO.Path.GetFileName(file);
				// Drops the four-character ".lng" extension, e.g. "Greek.lng" becomes "Greek".
				lngFile = lngFile.Substring(0, lngFile.Length - 4);
				// Hashtable.Add throws when two files begin with the same language name.
				m_langHash.Add(menuLangName,lngFile);

				item = new System.Windows.Forms.MenuItem();
				item.Text = menuLangName;
				item.Click += evtHandler;
				menu.MenuItems.Add(item);
			}			
		}
		
		/// <summary>
		/// Converts a Language Name -> file name
		/// </summary>
		/// <param name="language">
		/// The name of the language as it appears in the .lng file
		/// </param>
		/// <returns>
		/// string containing the filename, without extention
		/// </returns>
		public static string GetLanguageFileName( string language )
		{
			// Returns null for a name not seen by BuildLanguageMenu; throws if that method never
			// ran.
			return (string)m_langHash[language];
		}
	}
}
