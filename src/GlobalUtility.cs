/*
 * Groups digits by threes with dots; a negative number keeps its minus.
 */
using System.Globalization;

public class GlobalUtility {

	//1250000 -> 1.250.000
	public static string ChipFormatConverter(long chip){
		return chip.ToString ("#,0", new NumberFormatInfo { NumberGroupSeparator = "." });
	}
}
