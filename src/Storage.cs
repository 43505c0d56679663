/*
 * Thin wrapper over Soomla's KeyValueStorage that keeps every value as a string: ints as decimal
 * text and bools as "1" or "0".
 */
using UnityEngine;
using Soomla;
using Debug = UnityEngine.Debug;

public class Storage : MonoBehaviour {

	internal static void SetInt (string key, int value)
	{
		KeyValueStorage.SetValue(key, value.ToString());
	}
	
	internal static int GetInt (string key)
	{
		int result;
		bool success = int.TryParse(KeyValueStorage.GetValue (key), out result);
		// A missing or non-numeric value reads as 0.
		return success ? result : 0;
	}
	
	
	internal static bool isNewPlayer ()
	{
		// True while GamesPlayed is 0 or 1; PlayButtonHandler adds one on each press.
		return GetInt ("GamesPlayed") <= 1;
	}
	
	internal static void SetString (string key, string value)
	{
		KeyValueStorage.SetValue(key, value);
	}
	
	internal static string GetString (string key)
	{
		return KeyValueStorage.GetValue(key);
	}
	
	/* Identifies whether storage has this key or not (is the value null?)
	 */
	internal static bool HasKey (string key)
	{
		string result = KeyValueStorage.GetValue(key);
		return result != null;
	}
	
	internal static void SetBool (string key, bool value)
	{
		string stringVal = value ? "1" : "0" ;
		KeyValueStorage.SetValue(key, stringVal);
	}


	internal static bool GetBool (string key)
	{
		string resultString = KeyValueStorage.GetValue(key);
		// Anything but "1", including a missing key, reads as false.
		return resultString == "1";
	}
}
