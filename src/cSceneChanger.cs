/*
 * Two static hooks around a scene change: all players are prepared before unloading and resynced
 * after loading.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cSceneChanger
{
    public static void unload_PrepareForUnloading()
    {
        cPlayer.staticContainer_SceneChange_PrepareAllPlayers();
    }

    public static void load_ProcessJustLoaded()
    {
        cPlayer.staticContainer_SceneChange_ResyncAllPlayers();
    }
}
