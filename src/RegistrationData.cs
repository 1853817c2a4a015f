/*
 * Holds the sign-up fields and turns them into a WWWForm for posting. Both password fields are
 * MD5-hashed through GameSecurity.GetMd5Hash before they go into the form; every other field is
 * sent as entered.
 */
using UnityEngine;

/// <summary>
/// Register data.
/// </summary>
public class RegistrationData {

	public string username;
	public string password;
	public string cpassword;
	public string email;
	public string phone;
	public int bankId;
	public string bankName;
	public string accountHolderName;
	public string accountNumber;
	public string captchaKey;
	public string captchaWord;

	/// <summary>
	/// The strings passed to AddField are the form keys. The username is sent under newusername,
	/// and bankId is turned into text. The password and its confirmation are hashed separately, so
	/// the two are compared as hashes.
	/// </summary>
	public WWWForm GenerateRegistrationForm(){
		WWWForm registrationForm = new WWWForm ();

		registrationForm.AddField ("newusername", username);
		registrationForm.AddField ("password", GameSecurity.GetMd5Hash (password));
		registrationForm.AddField ("cpassword", GameSecurity.GetMd5Hash (cpassword));
		registrationForm.AddField ("email", email);
		registrationForm.AddField ("phone", phone);
		registrationForm.AddField ("bankId", bankId.ToString ());
		registrationForm.AddField ("bankName", bankName);
		registrationForm.AddField ("accountHolderName", accountHolderName);
		registrationForm.AddField ("accountNumber", accountNumber);
		registrationForm.AddField ("captchaKey", captchaKey);
		registrationForm.AddField ("captchaWord", captchaWord);
		return registrationForm;
	}
}
