using System;
using Microsoft.Win32;
using CDBurnerXP.IO;

namespace CDBurnerXP
{
	/// <summary>
	/// Provides Registry access
	/// </summary>
	public class RegistrySettingsProvider : ISettingsProvider
	{
		private string m_BaseKey = "Software";

		/// <summary>
		/// Creates a new instance of RegistrySettingsProvider
		/// </summary>
		/// <param name="baseKey">Base key in HKEY_CURRENT_USER, i.e. 'Software\MySoftwareName'.
		/// This key will be the new base key</param>
		public RegistrySettingsProvider(string baseKey)
		{
			m_BaseKey = baseKey;
		}

		/// <summary>
		/// Returns the base key below HKCU
		/// </summary>
		private RegistryKey GetHkcuKey()
		{
			// CreateSubKey opens the key or creates it when missing, so reading a setting also
			// creates the base key.
			return Registry.CurrentUser.CreateSubKey(this.m_BaseKey);
		}

		/// <summary>
		/// Returns the registry key (HKCU\BaseKey\Sub\... can be several levels deep)
		/// </summary>
		/// <param name="path">The way to look in the registry</param>
		private RegistryKey GetSettingsRegistryKey(string[] path)
		{
			RegistryKey key = this.GetHkcuKey();
			// A single element names a value stored directly in the base key.
			if (path.Length <= 1)
			{
				return key;
			}

			for (int i = 0; i < path.Length - 1; i++)
			{
				RegistryKey parentKey = key;
				key = key.CreateSubKey(path[i]);
				parentKey.Close();
			}

			return key;
		}

		/// <summary>
		/// Gets a value
		/// </summary>
		/// <param name="path">Path</param>
		public object GetValue(params string[] path)
		{
			// The last element of path is the value name and the ones before it are subkeys, so
			// ("Burn", "Speed") reads value Speed from HKCU\baseKey\Burn.
			using (RegistryKey key = this.GetSettingsRegistryKey(path))
				return key.GetValue(path[path.Length - 1]);
		}

		/// <summary>
		/// Sets a value
		/// </summary>
		/// <param name="value">Value which will be set</param>
		/// <param name="path">Path</param>
		public void SetValue(string value, params string[] path)
		{
			try
			{
				// The value is always written as a string. Only access-denied errors are logged
				// and swallowed; others reach the caller.
				using (RegistryKey key = this.GetSettingsRegistryKey(path))
					key.SetValue(path[path.Length - 1], value);
			}
			catch (UnauthorizedAccessException ex)
			{
				Debug.LogError(ex);
			}
		}

	}
}
