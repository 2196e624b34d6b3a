/*
 * Saves a per-level record in PlayerPrefs under "info:" plus the level number, as a fixed prefix,
 * a colon and a number. SetInfo keeps the lowest number, GetInfo shows the saved number in this
 * Text, and GetLastIndex finds the highest level that has a record.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengeInfo : MonoBehaviour
{
    public static ChallengeInfo Instance;
    private Text _text;

    public int index;
    public static string _key = "info:";

    private void Awake()
    {
        _text = GetComponent<Text>();
        GetInfo(index);
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void SetInfo(int i, string info)
    {

        string s = PlayerPrefs.GetString(_key + i);
        if (s.Equals(""))
        {
            PlayerPrefs.SetString(_key + i, "已通关:" + info);
            PlayerPrefs.Save();
            return;
        }
        // Reads the text after the first colon, so "已通关:12.5" gives 12.5. A new value of 9
        // replaces it, while an equal or higher value is ignored.
        float n = float.Parse(s.Split(':')[1]);
        if (float.Parse(info) < n)
        {
            PlayerPrefs.SetString(_key + i, "已通关:" + info);
            PlayerPrefs.Save();
        }
    }

    public void GetInfo(int i)
    {

        string s = PlayerPrefs.GetString(_key + i);
        if (s.Equals(""))
            return;
        _text.color = new Color32(000, 150, 255, 255);
        _text.text = Lang.GetLangText("已通关:", "ok:") + s.Split(':')[1];
    }

    public static int GetLastIndex()
    {
        int lastIndex = 0;
        for (int i = 1; i <= UiManager.count; i++)
        {
            string s = PlayerPrefs.GetString(_key + i);
            if (!s.Equals(""))
                lastIndex = i;
        }
        return lastIndex;
    }

}
