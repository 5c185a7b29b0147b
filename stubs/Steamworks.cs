// Stand-in for Steamworks.NET (namespace Steamworks) and its SteamManager script: behaves as Steam does when no
// Steam client is running. SteamManager.Initialized is false, RestartAppIfNecessary answers true (the ownership
// check stays in force), user and stats calls answer false / an invalid id, and no callback ever arrives.
using System;
using UnityEngine;

namespace Steamworks
{
	public enum EResult { k_EResultNone = 0, k_EResultOK = 1, k_EResultInvalidParam = 8 }

	public struct AppId_t
	{
		public uint m_AppId;
		public AppId_t(uint value) { m_AppId = value; }
	}

	public struct CGameID
	{
		public ulong m_GameID;
		public CGameID(AppId_t appId) { m_GameID = appId.m_AppId; }
		public static explicit operator ulong(CGameID id) => id.m_GameID;
	}

	public struct CSteamID
	{
		public ulong m_SteamID;
		public CSteamID(ulong id) { m_SteamID = id; }
		public bool IsValid() => m_SteamID != 0;
	}

	public struct UserStatsReceived_t { public ulong m_nGameID; public EResult m_eResult; }
	public struct UserStatsStored_t { public ulong m_nGameID; public EResult m_eResult; }
	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public string m_rgchAchievementName;
		public uint m_nCurProgress, m_nMaxProgress;
	}

	public class Callback<T>
	{
		public delegate void DispatchDelegate(T param);
		readonly DispatchDelegate mFunc;
		Callback(DispatchDelegate func) { mFunc = func; }
		// Registered, but with no Steam client nothing ever dispatches to it.
		public static Callback<T> Create(DispatchDelegate func) => new Callback<T>(func);
	}

	public static class SteamAPI
	{
		public static bool RestartAppIfNecessary(AppId_t appId) => true;
	}

	public static class SteamUser { public static CSteamID GetSteamID() => new CSteamID(0); }
	public static class SteamUtils { public static AppId_t GetAppID() => new AppId_t(0); }

	public static class SteamUserStats
	{
		public static bool RequestCurrentStats() => false;
		public static bool SetAchievement(string name) => false;
		public static bool StoreStats() => false;
	}
}

public class SteamManager : MonoBehaviour
{
	public static bool Initialized => false;
}
