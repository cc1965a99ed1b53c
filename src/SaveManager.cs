/*
 * Wraps the PlayerPrefs keys for the best score and for a reserved score and map. Callers reach it
 * through the static instance set in Awake, so GetInstance returns null until that Awake has run.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    private static SaveManager instance;

    public static SaveManager GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    public int SM_getBestScore()
    {
        return PlayerPrefs.GetInt("best_score", 0);
    }

    public void SM_setBestScore(int _score)
    {
        PlayerPrefs.SetInt("best_score", _score);
    }

    public void SM_setMapReserv(bool isClear = false)
    {
        // Clearing writes "0", the same value SM_getMapReserv returns when the key is missing.
        if (isClear)
        {
            PlayerPrefs.SetString("MapReserv", "0");
        }
        else
        {
            string map = string.Empty;
            PlayerPrefs.SetString("MapReserv", map);
        }
    }

    public void SM_setReservScore(int _score)
    {
        PlayerPrefs.SetInt("ScoreReserv", _score);
    }

    public int SM_getReservScore()
    {
        return PlayerPrefs.GetInt("ScoreReserv", 0);
    }

    public string SM_getMapReserv()
    {
        return PlayerPrefs.GetString("MapReserv", "0");
    }
}
