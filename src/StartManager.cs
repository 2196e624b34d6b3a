/*
 * Runs the start menu and keeps game-wide values in PlayerPrefs: money, character, language,
 * roulette choice and last scene. Awake sets Instance, applies the first-run language and fills
 * the money labels. Start fills the stats panel and opens the new-user menu on first launch.
 * Setters save first, then reload a scene so other scripts read the new value in their Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartManager : MonoBehaviour
{
    public GameObject gameMenu, gameOption, exemptMenu;
    public Text  gameInfo, gameTime, gameDie, version,gameRestText,gameMoneyText;

    public GameObject newUserMenu;

    public Text gameMoney,gameMoney2, levelName, levelExplain;

    private static string _playerKey = "playerKey";
    private static string GameMoney = "GameMoney";

    public List<GameObject> list=new List<GameObject>();
    public static StartManager Instance;

    public static string rouletteSelect = "rouletteSelect";

    /// <summary>
    /// Hides every entry and then shows only list[i], so i must be a valid index.
    /// </summary>
    public void EnableList(int i)
    {
        foreach (var item in list)
        {
            item.SetActive(false);
        }
        list[i].SetActive(true);
    }

    private void Awake()
    {
        Instance = this; 
        // Sets the language in Awake, before Lang components read it in their Start.
        SetDefaultLang();
        GameLevel.InitSetIndex();
        
        gameMoney.text = "游戏币: " + GetGameMoney();
        gameMoney2.text = "游戏币: " + GetGameMoney();
        Application.targetFrameRate = 120;
        UiManager.OffU8Ads();
        
    }

    private void Start()
    {
        GetGameInfo();
        version.text = "v" + Application.version;
        InitAdsAward();
    }

    private void SetDefaultLang()
    {

        var setDefaultLang = "SetDefaultLang";
       
        // A missing key reads as 0, so the system language is applied only on first launch, and
        // later manual choices are kept.
        int defaultLangSet = PlayerPrefs.GetInt(setDefaultLang);
        if (defaultLangSet == 0)
        {
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                Lang.SetLang(Lang.LangType.Chinese);
            }
            else
            {
                Lang.SetLang(Lang.LangType.English);
            }
            PlayerPrefs.SetInt(setDefaultLang, 1);
            PlayerPrefs.Save();
        }
        
    }


    public void ShowMainMenu()
    {
        gameMenu.SetActive(true);
        UiManager.OffU8Ads();
    }

    public void ShowLevelGame()
    {
        gameMenu.SetActive(false);
        gameOption.SetActive(true);
        UiManager.ShowU8Ads();
    }

    public void ContinueGame()
    {
        // A stored 0, whether unset or scene 0, opens the level selection panel instead of loading
        // a scene.
        int defaultScene = PlayerPrefs.GetInt("scene");
        if (defaultScene != 0)
        {
            LoadScene(defaultScene);
        }
        else
        {
            gameMenu.SetActive(false);
            gameOption.SetActive(true);
        }
    }


    public void LoadScene(int i)
    {
        // The load takes effect at the end of the frame, so the index is still saved after this
        // call, and ContinueGame reads it.
        SceneManager.LoadScene(i);
        PlayerPrefs.SetInt("scene", i);
        PlayerPrefs.Save();
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    private void GetGameInfo()
    {

        int n = 0;
        float time = 0;
        // Counts the levels that have a record and adds up their saved times, where a missing time
        // reads as 0. With records on levels 2 and 5 of 10, the panel shows 2/10.
        for (int i = 1; i <= UiManager.count; i++)
        {

            var s = PlayerPrefs.GetString(ChallengeInfo._key + i);
            if (!s.Equals(""))
                n++;

            var levelTime = PlayerPrefs.GetFloat(UiManager.gameTimeStr + i);
            if (levelTime != 0)
                time += levelTime;

        }

        gameInfo.text = Lang.GetLangText("通关进度:","game record:") + n + "/" + UiManager.count;
        gameTime.text = Lang.GetLangText("总计时间:","total time:") + time.ToString("000");
        gameDie.text = Lang.GetLangText("死亡次数:","mortality:") + PlayerPrefs.GetInt(UiManager.die).ToString("000");
        gameRestText.text = Lang.GetLangText("复活次数:","resurrection:") + UiManager.GetAdsCount().ToString("000");
        gameMoneyText.text = Lang.GetLangText("游戏币:","game currency:")+ GetGameMoney().ToString("000");
    }

    public static float GetTotalTime()
    {
        float time = 0;
        for (int i = 1; i <= UiManager.count; i++)
        {
            var levelTime = PlayerPrefs.GetFloat(UiManager.gameTimeStr + i);
            if (levelTime != 0)
                time += levelTime;
        }
        return time;
    }

    /// <summary>
    /// Reloading the active scene lets SwitchPlayer read the new index in its Start.
    /// </summary>
    public void SetPlayerIndex(int index)
    {
        PlayerPrefs.SetInt(_playerKey, index);
        PlayerPrefs.Save();
        LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public static int GetPlayerIndex()
    {
        return PlayerPrefs.GetInt(_playerKey);
    }

    public void UpdateGameMoney(int v)
    {
        UpdateGameAdsMoney(v);
    }

    public static void UpdateGameAdsMoney(int v)
    {
     
        // v may be negative. The sum is saved, and both labels are refreshed only while a
        // StartManager instance exists.
        int n = GetGameMoney();
        n = n + v;

        PlayerPrefs.SetInt(GameMoney, n);
        PlayerPrefs.Save();
        if (Instance != null)
        {
            Instance.gameMoney.text = "游戏币:" + n;
            Instance.gameMoney2.text = "游戏币:" + n;
        }
    }

    public static int GetGameMoney()
    {
        return PlayerPrefs.GetInt(GameMoney);
    }

    public static void UseGameMoney()
    {
        int n = GetGameMoney();
        n--;
        PlayerPrefs.SetInt(GameMoney, n);
        PlayerPrefs.Save();
    }

    public void SetLangEnglish()
    {
        Lang.SetLang(Lang.LangType.English);
        LoadScene(0);
    }

    public void SetLangChinese()
    {
        Lang.SetLang(Lang.LangType.Chinese);
        LoadScene(0);
    }

    public void RouletteSelect(int i)
    {
        PlayerPrefs.SetInt(rouletteSelect, i);
        PlayerPrefs.Save();
        LoadScene(0);
    }

    /// <summary>
    /// Returns true for a stored 0, which includes never set, or for 1, and false for any other
    /// value.
    /// </summary>
    public static bool GetRouletteSelect()
    {
        int n= PlayerPrefs.GetInt(rouletteSelect);
        return n == 0 || n==1 ;
    }

    public void ClearKey()
    {
        // Removes every saved key, including money, records and first-run flags, so the next
        // launch behaves like a first launch.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }

    void InitAdsAward()
    {
        var initAwardKey = "initAwardMXJ";
        
        // A missing key reads as 0, so the new-user menu appears only once, and the flag is saved
        // immediately.
        if (PlayerPrefs.GetInt(initAwardKey) == 0)
        {
            gameMenu.SetActive(false);
            newUserMenu.SetActive(true);
            PlayerPrefs.SetInt(initAwardKey, 1);
            PlayerPrefs.Save();
        }
    }

    public void AttentionDev()
    {

    }

    private void CsCallback(bool obj)
    {
    }
}
