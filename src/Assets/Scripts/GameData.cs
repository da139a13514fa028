/*
 * Static PlayerPrefs wrappers for the sound state, the current icon id and per-icon unlock states.
 * Each read supplies a default when the key is absent: 1 for sound, 0 otherwise.
 */
using UnityEngine;
using BigInteger2;

public static class GameData {

    #region 声音key
    public static string GetSoundKey()
    {
        return "sound";
    }

    public static int GetSoundState()
    {
        int sound = 1;
        sound = PlayerPrefs.GetInt(GetSoundKey(), 1);
        return sound;
    }
    #endregion


    #region 皮肤key
    public static string GetCurIconIdKey()
    {
        string key = "curIconId";
        return key;
    }

    public static int GetCurIconId()
    {
        int icondata = 0; 
        icondata = PlayerPrefs.GetInt(GetCurIconIdKey(), 0);
        return icondata;
    }

    public static void SetCurIconId(int iconid)
    {
        PlayerPrefs.SetInt(GetCurIconIdKey(), iconid);
    }


    public static string GetIconKey(int iconId)
    {
        return "icon" + iconId;
    }

    /// <summary>
    /// Icons 0 and 1 report unlocked whatever is stored. Other ids read 0, meaning locked, from a
    /// key of "icon" plus the id, such as icon5, until SetBgCellIsUnLock writes it.
    /// </summary>
    public static int GetBgCellIsUnLock(int iconId)
    {
        int state = 0;
        state = PlayerPrefs.GetInt(GetIconKey(iconId),0);
        if (iconId==0||iconId==1)
        {
            state = 1;
        }
        return state;
    }

    public static void SetBgCellIsUnLock(int iconId, int state)
    {
        PlayerPrefs.SetInt(GetIconKey(iconId), state);
    }
    #endregion

    public static void SetSoundState(int type)
    {
        PlayerPrefs.SetInt(GetSoundKey(), type);
    }

}
