/*
 * Returns the lowercase 32-character hex MD5 of a string's UTF-8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class GameSecurity {

	public static string GetMd5Hash(string input){
		return Convert.ToHexStringLower (MD5.HashData (Encoding.UTF8.GetBytes (input)));
	}
}
