/*
 * Checks the start menu and its small UI scripts: most tests take a menu from LoadMenu, call its
 * button methods directly and read back active flags, texts, colours and PlayerPrefs values,
 * running frames where a component works in Start or Update.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTests
{
    [Fact]
    public void MenuNavigatesAndQuits()
    {
        var menu = LoadMenu();
        menu.ShowLevelGame();
        Assert.False(menu.gameMenu.activeSelf);
        Assert.True(menu.gameOption.activeSelf);
        Assert.True(SDKManager.Instance.bannerShown);
        menu.ShowMainMenu();
        Assert.True(menu.gameMenu.activeSelf);
        Assert.False(SDKManager.Instance.bannerShown);
        menu.EnableList(1);
        Assert.False(menu.list[0].activeSelf);
        Assert.True(menu.list[1].activeSelf);

        menu.gameOption.SetActive(false);
        menu.ContinueGame();
        Assert.True(menu.gameOption.activeSelf);
        menu.LoadScene(1);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // A freshly loaded menu's ContinueGame is expected to leave scene 1 active.
        LoadMenu().ContinueGame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);

        menu = LoadMenu();
        var time = Time.realtimeSinceStartup;
        menu.QuitGame();
        // Quit stops Run before its first frame, so the clock does not move; Run then clears the
        // flag for later calls.
        PlayerLoop.Run(3);
        Assert.Equal(time, Time.realtimeSinceStartup);
    }

    [Fact]
    public void GameMoneyIsAddedAndUsed()
    {
        var menu = LoadMenu();
        menu.UpdateGameMoney(5);
        // Both money texts are expected to show the new total of 5.
        Assert.Equal("游戏币:5", menu.gameMoney.text);
        Assert.Equal("游戏币:5", menu.gameMoney2.text);
        StartManager.UseGameMoney();
        Assert.Equal(4, StartManager.GetGameMoney());
    }

    [Fact]
    public void LanguageIsStoredAndTheMenuReloaded()
    {
        LoadMenu().SetLangChinese();
        var label = Inactive();
        label.AddComponent<Text>();
        var lang = label.AddComponent<Lang>();
        lang.chinese = "开始";
        lang.english = "Start";
        // Strings are set before activation, so the label's scripts see them from their first
        // call.
        label.SetActive(true);
        PlayerLoop.Run(1);
        Assert.Equal("开始", label.GetComponent<Text>().text);
        Assert.Equal("通关进度:0/10", StartManager.Instance.gameInfo.text);

        StartManager.Instance.SetLangEnglish();
        // After a frame the record line is expected in English.
        PlayerLoop.Run(1);
        Assert.Equal("game record:0/10", StartManager.Instance.gameInfo.text);
    }

    [Fact]
    public void PlayerSkinIsStoredAndGivenToTheCharacter()
    {
        var menu = LoadMenu();
        menu.SetPlayerIndex(1);
        // A different Instance shows the call is expected to rebuild the menu, as RouletteSelect
        // is below.
        Assert.NotSame(menu, StartManager.Instance);
        var skins = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            skins.Add(new GameObject("skin"));
            skins[i].AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController();
        }
        var character = Inactive();
        var animator = character.AddComponent<Animator>();
        character.AddComponent<SwitchPlayer>().players = skins;
        character.SetActive(true);
        PlayerLoop.Run(1);
        // The character takes the controller of skin index 1, the one stored by SetPlayerIndex.
        Assert.Same(skins[1].GetComponent<Animator>().runtimeAnimatorController, animator.runtimeAnimatorController);
    }

    [Fact]
    public void RouletteChoiceIsStored()
    {
        var menu = LoadMenu();
        menu.RouletteSelect(1);
        Assert.NotSame(menu, StartManager.Instance);
        Assert.True(StartManager.GetRouletteSelect());
        StartManager.Instance.RouletteSelect(2);
        Assert.False(StartManager.GetRouletteSelect());
    }

    [Fact]
    public void ClearKeyDeletesEveryRecord()
    {
        var menu = LoadMenu();
        menu.UpdateGameMoney(3);
        menu.ClearKey();
        // After ClearKey both reads fall back to the defaults, 0 for an int and "" for a string.
        Assert.Equal(0, StartManager.GetGameMoney());
        Assert.Equal("", Lang.GetLang());
    }

    [Fact]
    public void TrailingColorIsShownAndStored()
    {
        var swatch = Inactive();
        var image = swatch.AddComponent<Image>();
        var trailing = swatch.AddComponent<TrailingColor>();
        trailing.colorStr = "#F00";
        swatch.SetActive(true);
        PlayerLoop.Run(1);
        // #F00 widens to FF0000, gains alpha FF and reads as red 255, green 0, blue 0, alpha 255,
        // that is Color(1, 0, 0).
        Assert.Equal(new Color(1, 0, 0), image.color);
        // With nothing stored, GetColor is expected to give this default; the Color32 turns into a
        // Color by dividing each byte by 255.
        Assert.Equal(new Color32(0xA0, 0xEE, 0xE1, 0xFF), TrailingColor.GetColor());

        trailing.SetTrailingColor();
        // No frame runs, so Destroy, which waits for a frame's end, cannot be what removed the
        // component.
        Assert.Null(Object.FindObjectOfType<TrailingColor>());
        Assert.Equal(new Color(1, 0, 0), TrailingColor.GetColor());
    }

    [Fact]
    public void LevelRecordKeepsTheBestTime()
    {
        var recorder = Info(1);
        // Text starts as an empty string, so an unrecorded level is expected to leave it as is.
        Assert.Equal("", recorder.GetComponent<Text>().text);
        recorder.SetInfo(3, "20");
        recorder.SetInfo(3, "25");
        recorder.SetInfo(3, "12.5");
        recorder.SetInfo(5, "30");
        var text = Info(3).GetComponent<Text>();
        // Of 20, 25 and 12.5 for level 3 the smallest is kept.
        Assert.Equal("ok:12.5", text.text);
        Assert.Equal(new Color32(0, 150, 255, 255), text.color);
        Assert.Equal(5, ChallengeInfo.GetLastIndex());
    }

    private static ChallengeInfo Info(int index)
    {
        var obj = Inactive();
        obj.AddComponent<Text>();
        var info = obj.AddComponent<ChallengeInfo>();
        info.index = index;
        obj.SetActive(true);
        return info;
    }

    [Fact]
    public void GameFontAndMusicStartWithTheScene()
    {
        LoadMenu();
        var font = Object.FindObjectOfType<GameFont>().font;
        // Every Text in the built menu is expected to share the one font GameFont holds.
        Assert.All(Object.FindObjectsOfType<Text>(), text => Assert.Same(font, text.font));
        Assert.True(Object.FindObjectOfType<AudioSource>().isPlaying);
    }

    [Fact]
    public void GameRecordListsTenItemsForItsNumber()
    {
        var item = new GameObject("item");
        var label = new GameObject("label");
        label.AddComponent<Text>().text = "record";
        // Setting parent keeps the label's world position and makes it the item's child, so copies
        // of the item bring the label along.
        label.transform.parent = item.transform;
        var list = new GameObject("list").AddComponent<GameRecord>();
        list.obj = item;
        PlayerLoop.Run(1);
        // After one frame ten item copies sit under the list, the first labelled record1.
        Assert.Equal(10, list.transform.childCount);
        Assert.Equal("record1", list.transform.GetChild(0).gameObject.GetComponentInChildren<Text>().text);
        list.GetGameRecord(2);
        // Removals made through Destroy take effect at this frame's end, so the count is back to
        // 10, now for record number 2.
        PlayerLoop.Run(1);
        Assert.Equal(10, list.transform.childCount);
        Assert.Equal("record2", list.transform.GetChild(0).gameObject.GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void SmallUiPartsFillSlideAndToggle()
    {
        var top = new GameObject("top").AddComponent<TopInfo>();
        var texts = Enumerable.Range(0, 6).Select(i => new GameObject("text").AddComponent<Text>()).ToArray();
        (top.index, top.progress, top.time, top.dead, top.reset, top.phone) = (texts[0], texts[1], texts[2], texts[3], texts[4], texts[5]);
        top.SetText("1", "2", "3", "4", "5", "6");
        Assert.Equal("123456", string.Concat(texts.Select(text => text.text)));

        var panel = new GameObject("panel").AddComponent<UiAnimation>();
        panel.width = 4;
        panel.height = 2;
        panel.animationTime = 1;
        PlayerLoop.Run(1);
        // One 1/60 step of a linear slide from 4 over 1 s would give 4 − 4/60 ≈ 3.93, inside the
        // range.
        Assert.InRange(panel.transform.position.x, 3.9f, 3.99f);
        // 70 frames pass one second, so the panel rests at the origin.
        PlayerLoop.Run(70);
        Assert.Equal(new Vector3(0, 0, 0), panel.transform.position);
        var left = new GameObject("left").AddComponent<UiAnimation>();
        left.width = -4;
        left.animationTime = 1;
        PlayerLoop.Run(70);
        Assert.Equal(new Vector3(0, 0, 0), left.transform.position);

        var scene = new GameObject("scene").AddComponent<SceneAnimation>();
        scene.text = new GameObject("text");
        scene.Stop();
        Assert.False(scene.text.activeSelf);
        scene.Enable();
        Assert.True(scene.text.activeSelf);
    }
}
