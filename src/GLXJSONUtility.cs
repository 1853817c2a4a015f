/*
 * Reads values from a decoded JSON dictionary by key, giving an empty string, 0 or
 * DateTime.MinValue for a missing key. Values are converted with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

public class GLXJSONUtility {

	public static string GetString(Dictionary<string, object> rawData, string key){
		object value;
		return rawData.TryGetValue (key, out value) ? Convert.ToString (value, CultureInfo.InvariantCulture) : string.Empty;
	}

	public static int GetInt(Dictionary<string, object> rawData, string key){
		object value;
		return rawData.TryGetValue (key, out value) ? Convert.ToInt32 (value, CultureInfo.InvariantCulture) : 0;
	}

	public static DateTime GetDateTime(Dictionary<string, object> rawData, string key, string format){
		if (!rawData.ContainsKey (key))
			return DateTime.MinValue;
		// A present key whose text doesn't match format throws FormatException.
		return DateTime.ParseExact (GetString (rawData, key), format, CultureInfo.InvariantCulture);
	}
}
