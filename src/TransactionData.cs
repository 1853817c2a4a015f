/*
 * Represents one shop transaction. It is either empty or built from a parsed JSON dictionary
 * through GLXJSONUtility. The dictionary constructor also derives display strings for the date and
 * the amount.
 */
using UnityEngine;
using System.Collections.Generic;
using GameSparks.Core;
using GameSparks.Api.Responses;

/// <summary>
/// Transaction data.
/// </summary>
public class TransactionData {

	public string transactionId;
	public string transDate;
	public string transTotal;
	public System.DateTime transactionTime;
	public int amount;
	public string progress;
	public EnumData.ShopType type;

	public TransactionData(){
		// With this constructor, transDate and transTotal stay null and amount stays 0, because
		// only the dictionary constructor fills them.
		transactionTime = System.DateTime.Now;
		progress = string.Empty;
		type = EnumData.ShopType.Deposit;
	}

	public TransactionData(Dictionary<string, object> rawData){
		transactionId = GLXJSONUtility.GetString (rawData, "transactionId");
		// The time value must match the pattern year-month-day hour:minute:second.
		transactionTime = GLXJSONUtility.GetDateTime (rawData, "time", "yyyy-MM-dd HH:mm:ss");
		amount = GLXJSONUtility.GetInt (rawData, "amount");
		progress = GLXJSONUtility.GetString (rawData, "progress");
		// The integer is cast straight to the enum, so a value with no named member still ends up
		// in type.
		type = (EnumData.ShopType)GLXJSONUtility.GetInt (rawData, "type");

		// The month is shown abbreviated and upper-cased, so "Jan" becomes "JAN".
		transDate = transactionTime.ToString ("dd MMM yyyy HH:mm").ToUpper();
		// The display string is "Rp." followed by the amount as formatted by ChipFormatConverter.
		transTotal = "Rp."+GlobalUtility.ChipFormatConverter (amount);
	}

}
