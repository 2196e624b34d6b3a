/*
 * Chooses between Chinese and English text using the language name saved under "Lang". Only the
 * exact string "Chinese" selects Chinese, so an unset, empty value gives English. Start fills this
 * object's Text the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lang : MonoBehaviour
{
    public enum LangType
    {
        Chinese,
        English
    }

    public string chinese;
    public string english;

    Text text;

    private static string lang = "Lang";

    private void Start()
    {
        text = GetComponent<Text>();
        text.text = GetLang().Equals(LangType.Chinese.ToString()) ? chinese : english;
    }

    public static string GetLangText(string cn, string en)
    {
        return GetLang().Equals(LangType.Chinese.ToString()) ? cn : en;
    }
    
    

    public static void SetLang(LangType v)
    {
        PlayerPrefs.SetString(lang, v.ToString());
        PlayerPrefs.Save();
    }

    public static string GetLang()
    {
        return PlayerPrefs.GetString(lang);
    }
}
