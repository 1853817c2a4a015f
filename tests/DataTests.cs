/*
 * Checks that registration data becomes a form body with hashed passwords, and that a transaction
 * built from a raw key/value dictionary parses and formats its fields, with defaults when keys are
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xunit;

public class DataTests {

	[Fact]
	public void RegistrationFormHashesThePasswords(){
		RegistrationData data = new RegistrationData { username = "budi", password = "secret", cpassword = "secret2", email = "b@m.id", phone = "08", bankId = 3, bankName = "BCA", accountHolderName = "Budi S", accountNumber = "1", captchaKey = "k", captchaWord = "w" };
		string body = Encoding.UTF8.GetString (data.GenerateRegistrationForm ().data);
		// The username goes out under the key newusername, password must match a fixed digest
		// literal while cpassword is hashed at run time, and values are percent-encoded, so "@"
		// becomes %40 and the space %20.
		Assert.Equal ("newusername=budi&password=5eb65d433a752f20d1da4eb86c784c8a&cpassword=" + GameSecurity.GetMd5Hash ("secret2") + "&email=b%40m.id&phone=08&bankId=3&bankName=BCA&accountHolderName=Budi%20S&accountNumber=1&captchaKey=k&captchaWord=w", body);
	}

	[Fact]
	public void TransactionReadsItsRawData(){
		// Amount arrives as a long and reads as int 1250000, type 0 reads as Deposit, and the
		// total puts dots every three digits after "Rp.".
		TransactionData transaction = new TransactionData (new Dictionary<string, object> { { "transactionId", "T-1" }, { "time", "2026-03-05 14:07:00" }, { "amount", 1250000L }, { "progress", "done" }, { "type", 0L } });
		Assert.Equal (new object[] { "T-1", new DateTime (2026, 3, 5, 14, 7, 0), 1250000, "done", EnumData.ShopType.Deposit, "05 MAR 2026 14:07", "Rp.1.250.000" },
			new object[] { transaction.transactionId, transaction.transactionTime, transaction.amount, transaction.progress, transaction.type, transaction.transDate, transaction.transTotal });

		// An empty dictionary leaves the id empty, the time at DateTime.MinValue and the total at
		// "Rp.0".
		transaction = new TransactionData (new Dictionary<string, object> ());
		Assert.Equal (new object[] { "", DateTime.MinValue, "Rp.0" }, new object[] { transaction.transactionId, transaction.transactionTime, transaction.transTotal });
	}
}
