/*
 * Runs Unity scene tests one at a time. Each test's constructor clears saved prefs, resets the
 * reward answer, frame rate and language, and loads scene 1. LoadMenu then loads scene 0 and runs
 * one player-loop frame before reading the StartManager singleton. One test instead runs an
 * external player process and checks what it prints.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    /// <summary>
    /// A static constructor adds the scene-loaded handler once for the class, not once per test.
    /// </summary>
    static SceneTests()
    {
        SceneManager.sceneLoaded += Program.OnSceneLoaded;
    }

    public SceneTests()
    {
        PlayerPrefs.DeleteAll();
        SDKManager.Instance.rewardAnswer = "0";
        Application.targetFrameRate = 0;
        Application.systemLanguage = SystemLanguage.English;
        SceneManager.LoadScene(1);
    }

    protected static StartManager LoadMenu()
    {
        SceneManager.LoadScene(0);
        // One frame lets the loaded scene's objects start before Instance is read.
        PlayerLoop.Run(1);
        return StartManager.Instance;
    }

    protected static GameObject Inactive()
    {
        var obj = new GameObject("obj");
        obj.SetActive(false);
        return obj;
    }
}

public class StartTests : SceneTests
{
    [Fact]
    public void PlayerServesTheCustomCloudAssetsRoot()
    {
        Assert.Equal("http://cdn/CUS%252F", LastLine("http://cdn/AS%252F"));
        Assert.Equal("", LastLine("http://cdn/assets/"));
    }

    private static string LastLine(string urlRoot)
    {
        var root = AppContext.BaseDirectory + "../../../../";
        var start = new ProcessStartInfo(root + "unity-player", root + "example/bin/Debug/net48/Example.exe") { RedirectStandardOutput = true };
        start.Environment["AUTOSTREAMING_URL_ROOT"] = urlRoot;
        using var player = Process.Start(start);
        // Reading all output before WaitForExit keeps a full output pipe from blocking the child.
        var lines = player.StandardOutput.ReadToEnd().Split('\n');
        player.WaitForExit();
        Assert.Equal(0, player.ExitCode);
        // Output ends with a newline, so "a\nb\n" splits to ["a","b",""] and [^2] gives "b".
        return lines[^2];
    }

    [Fact]
    public void MenuWakesWithTheRecordsAndTheFirstStartsLanguage()
    {
        PlayerPrefs.SetString(ChallengeInfo._key + 1, "已通关:10");
        PlayerPrefs.SetString(ChallengeInfo._key + 2, "已通关:20.25");
        PlayerPrefs.SetFloat(UiManager.gameTimeStr + 1, 10);
        PlayerPrefs.SetFloat(UiManager.gameTimeStr + 2, 20.25f);
        PlayerPrefs.SetInt(UiManager.die, 4);
        StartManager.UpdateGameAdsMoney(7);
        Application.systemLanguage = SystemLanguage.ChineseSimplified;

        var menu = LoadMenu();
        Assert.Equal("通关进度:2/10", menu.gameInfo.text);
        // The two saved times 10 and 20.25 add to 30.25, which shows as 030.
        Assert.Equal("总计时间:030", menu.gameTime.text);
        Assert.Equal("死亡次数:004", menu.gameDie.text);
        Assert.Equal("游戏币:007", menu.gameMoneyText.text);
        Assert.Equal(2, GameLevel.index);
        Assert.True(menu.newUserMenu.activeSelf);
        Assert.False(menu.gameMenu.activeSelf);

        // The second load stays in the first load's language even with English set, and skips the
        // new-user menu.
        Application.systemLanguage = SystemLanguage.English;
        menu = LoadMenu();
        Assert.Equal("通关进度:2/10", menu.gameInfo.text);
        Assert.False(menu.newUserMenu.activeSelf);
        Assert.True(menu.gameMenu.activeSelf);
    }
}
