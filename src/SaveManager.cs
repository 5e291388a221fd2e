/*
 * Stores battle level data as one string in Unity PlayerPrefs under a fixed key, through a
 * singleton.
 */
using UnityEngine;
using ZendeLix;

public class SaveManager : Singleton<SaveManager>
{
    public const string BattleLevel = "BATTLE_LEVEL";

    public void SaveBattleLevelData(string data)
    {
        // Each call replaces any string saved earlier under this key.
        PlayerPrefs.SetString(BattleLevel, data);
    }

    public void GetSaveData()
    {
        if (PlayerPrefs.HasKey(BattleLevel))
        {
        }
    }
}
