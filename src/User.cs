/*
 * Keeps the user's name, password, hint and first-login flag in the application's persistent
 * Properties dictionary through static properties. Each setter stores its value and starts a save,
 * while each getter casts the stored entry, so callers check the matching Has method first because
 * a missing key makes the indexer throw.
 */
using Xamarin.Forms;


namespace ShiftingApp
{
    public class User
    {
		public static string Name
		{
			get => (string) Application.Current.Properties["username"];
			set
			{
				Application.Current.Properties["username"] = value;
				// The save is not awaited, so the setter returns before the write to storage
				// finishes.
				Application.Current.SavePropertiesAsync();
			}
		}

        public static bool FirstTimeLogin
        {
            // The entry must already exist, which IsFirstTimeLogin ensures before reading it.
            get => (bool) Application.Current.Properties["FirstTimeLogin"];
            set
            {
                Application.Current.Properties["FirstTimeLogin"] = value;
                Application.Current.SavePropertiesAsync();
            }
        }
        
        public static string Password
        {
            get => (string)Application.Current.Properties["Password"];
            set
            {
                Application.Current.Properties["Password"] = value;
                Application.Current.SavePropertiesAsync();
            }
        }
        
        public static string Hint
        {
            get => (string)Application.Current.Properties["Hint"];
            set
            {
                Application.Current.Properties["Hint"] = value;
                Application.Current.SavePropertiesAsync();
            }
        }
        
        public static bool HasUsername()
		{
			return Application.Current.Properties.ContainsKey("username");
		}
        
        public static bool HasPassword()
        {
	        return Application.Current.Properties.ContainsKey("Password");
        }
        
        public static bool HasHint()
        {
	        return Application.Current.Properties.ContainsKey("Hint");
        }
        
        public static bool IsFirstTimeLogin()
		{
			// When the key is absent, it is set to true and saved. Later calls return the stored
			// value until something sets it to false.
			if (!Application.Current.Properties.ContainsKey("FirstTimeLogin"))
			{
				FirstTimeLogin = true;
			}

			return FirstTimeLogin;
		}
	}
}
