/*
 * Static fields shared across scenes, holding session, player, table selection, settings and
 * tuning values; nothing creates instances. The in-game HUD and table read selectedZoneData,
 * selectedTableData, signalStatus and minTimeToJoin, so these must be set before those views run
 * Init.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static data.
/// </summary>
public class StaticData {

	public static string username;

	public static string playerName;

	public static string appVersion;

	public static bool isBGMMute;

	public static bool isSFXMute;

	public static bool isEffectOff;

	public static bool isAuthenticated;

	public static AduQPlayerData playerData;

	public static int playerId = 0;

	public static string googlePlayUrl;

	public static AduQTableData selectedTableData;

	/// <summary>
	/// Its isBandar and isLive flags choose the HUD panel, which pots show and whether the side
	/// timer runs.
	/// </summary>
	public static AduQGameData selectedZoneData;

	public static bool isMinorScene;

	public static string sessionId = string.Empty;

	public static int seatNumber = 2;

	public static string profilePicture = null;

	public static int cardCount = 2;

	public static float chatDelay = 5f;

	public static float revealCardDelay = 0.5f;

	public static float winChipStayTime = 5f;

	/// <summary>
	/// Countdown values at or below this are drawn in red; with 3, the last four ticks (3 to 0) are
	/// red.
	/// </summary>
	public static int minTimeToJoin = 3;

	public static string tnc = string.Empty;

	public static string gameHelp = string.Empty;

	public static int playerChipRatioWarning = 5;

	public static int dealerChipRatioWarning = 10;

	public static BankAccountData playerBankAccount;

	public static BankAccountData aduqBankAccount;

	public static string installedAppVersion = "1.5.0.0";

	public static bool isWDDisabled = false;

	public static bool isRegisterDisabled = false;

	public static EnumData.ShopType shopType = EnumData.ShopType.Deposit;

	public static List<BankData> listBank = new List<BankData>();

	public static EnumData.PublishType publishType = EnumData.PublishType.LANVEDORGames;

	public static bool isLoggedInOnce = false;

	/// <summary>
	/// This has no initializer, so it stays null until assigned, unlike the other lists here.
	/// </summary>
	public static List<AduQServerData> listServer;

	public static List<string> listDefaultAvatar = new List<string> ();

	public static bool isHistoryTransactionEnabled = true;

	public static bool isEmoticonEnabled = false;

	public static List<AduQEventData> listEvent = new List<AduQEventData>();

	public static List<AduQMailData> listMail = new List<AduQMailData>();

	public static List<AduQEmotData> listEmotItem = new List<AduQEmotData>();

	public static List<AduQEmotData> listTopEmot = new List<AduQEmotData>();

	public static List<AduQEmotData> listTopItem = new List<AduQEmotData>();

	public static string agentCode = string.Empty;

	public static string agentLogoUrl = string.Empty;

	public static List<AduQGameData> listGame = new List<AduQGameData>();

	/// <summary>
	/// The round length in seconds, a float like the other delays here.
	/// </summary>
	public static float roundTime = 120f;

	public static EnumData.RevealCardStyle revealCardStyle = EnumData.RevealCardStyle.SpreadPlayer;

	public static string zoneId = "8";

	public static string oldScene = "Lobby AduQ";

	public static string lastScene = "Lobby AduQ";

	/// <summary>
	/// The last signal level from 0 to 3, written by AduQHUDInGame.UpdateSignal and applied again
	/// in its Start.
	/// </summary>
	public static int signalStatus;
}
