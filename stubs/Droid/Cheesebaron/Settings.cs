// Stand-in for Cheesebaron's MvvmCross settings plugin: values kept in a file in the personal folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Cheesebaron.MvxPlugins.Settings.Interfaces
{
	public interface ISettings
	{
		T GetValue<T>(string key, T defaultValue = default, bool roaming = false);
		bool AddOrUpdateValue<T>(string key, T value = default, bool roaming = false);
	}
}

namespace Cheesebaron.MvxPlugins.Settings.Droid
{
	public class Settings : Interfaces.ISettings
	{
		static string File => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "settings.json");
		/// <summary>
		/// Values are stored as strings in one JSON file here, where the Android plugin uses shared
		/// preferences.
		/// </summary>
		static Dictionary<string, string> Load() => System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();

		public T GetValue<T>(string key, T defaultValue = default, bool roaming = false) =>
			Load().TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;

		public bool AddOrUpdateValue<T>(string key, T value = default, bool roaming = false)
		{
			var values = Load();
			values[key] = Convert.ToString(value);
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(values));
			return true;
		}
	}
}
