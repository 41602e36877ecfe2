using UnityEngine;

/// <summary>
/// Saved progress, kept in PlayerPrefs under the same key names.
/// </summary>
public static class Prefs {

	/// <summary>
	/// PlayerPrefs loads its saved file on first use, so there is nothing to prepare here.
	/// </summary>
	public static void Init ()
	{
	}

	/// <summary>
	/// Returns false, leaving value 0, when the key was never set.
	/// </summary>
	public static bool GetInt (string key, out int value)
	{
		value = PlayerPrefs.GetInt(key);
		return PlayerPrefs.HasKey(key);
	}

	public static void SetInt (string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void Save ()
	{
		PlayerPrefs.Save();
	}
}
