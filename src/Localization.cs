namespace _Localization
{
	/// <summary>
	/// Holds the texts of the active language, read from a "<name>.lng" file in the working folder
	/// </summary>
	public sealed class Localization
	{
		public enum LangMap
		{
			INPUTID_TITLE,
			INPUTID_YAHOOID,
			INPUTID_OTHERID,
			BUT_CANCEL,
			BUT_OK
		}

		public static readonly Localization Instance = new Localization();

		// Hashtable key name -> text
		private System.Collections.Hashtable m_strings = new System.Collections.Hashtable();

		/// <summary>
		/// Loads "language.lng"; on failure returns false and keeps the texts it had.
		/// </summary>
		public bool setLocale( string language )
		{
			string[] lines;
			try
			{
				lines = System.IO.File.ReadAllLines( System.IO.Path.Combine( System.IO.Directory.GetCurrentDirectory(), language + ".lng" ), System.Text.Encoding.UTF8 );
			}
			catch
			{
				return false;
			}

			// The first line is the language's name; every other line is KEY=text
			System.Collections.Hashtable strings = new System.Collections.Hashtable();
			for( int i = 1; i < lines.Length; i++ )
			{
				int eq = lines[i].IndexOf( '=' );
				if( eq > 0 )
					strings[lines[i].Substring( 0, eq )] = lines[i].Substring( eq + 1 );
			}
			m_strings = strings;
			return true;
		}

		public string getString( LangMap key )
		{
			return (string)m_strings[key.ToString()];
		}
	}
}
