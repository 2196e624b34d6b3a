// The start: plays the engine's part for the game's scripts, building each scene as it loads and running its frames.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Subscribing first matters: LoadScene raises sceneLoaded before it returns, and
        // OnSceneLoaded is what builds the scene's objects, so a later subscription would leave
        // scene 0 empty.
        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.LoadScene(0);
        // One frame gives every new component its Start and then its Update before the menu texts
        // are read.
        PlayerLoop.Run(1);
        PrintMenu();

        StartManager.Instance.ContinueGame();
        // Loading build index 1 clears every object and lets OnSceneLoaded build the player and
        // the trap.
        StartManager.Instance.LoadScene(1);
        PlayerLoop.Run(1);
        var trap = Object.FindObjectOfType<Trap>();
        // Stands in for physics: the player's collider goes straight to the trap's trigger
        // handler, with no contact test.
        trap.gameObject.SendMessage("OnTriggerEnter2D", Player.Instance.GetComponent<Collider2D>());

        // Going back to index 0 removes the player and builds a fresh menu, so PrintMenu reads the
        // rebuilt texts.
        SceneManager.LoadScene(0);
        PlayerLoop.Run(1);
        PrintMenu();
        System.Console.WriteLine(AutoStreaming.CustomCloudAssetsRoot);
    }

    public static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (scene.buildIndex == 0)
            BuildMenu();
        else
            BuildLevel();
    }

    private static void BuildMenu()
    {
        var menu = new GameObject("StartManager");
        // The menu object stays inactive while its fields are wired, because AddComponent only
        // sends Awake to an active object; SetActive(true) at the end wakes StartManager and
        // GameFont with every field already set.
        menu.SetActive(false);
        var manager = menu.AddComponent<StartManager>();
        manager.gameMenu = new GameObject("gameMenu");
        manager.gameOption = Panel("gameOption");
        manager.newUserMenu = Panel("newUserMenu");
        manager.list.Add(Panel("page0"));
        manager.list.Add(Panel("page1"));
        manager.gameInfo = NewText("gameInfo");
        manager.gameTime = NewText("gameTime");
        manager.gameDie = NewText("gameDie");
        manager.gameRestText = NewText("gameRestText");
        manager.gameMoneyText = NewText("gameMoneyText");
        manager.version = NewText("version");
        manager.gameMoney = NewText("gameMoney");
        manager.gameMoney2 = NewText("gameMoney2");
        menu.AddComponent<GameFont>().font = new Font();
        menu.SetActive(true);

        var music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<Music>();
    }

    private static void BuildLevel()
    {
        var player = new GameObject("Player") { tag = "人物" };
        player.AddComponent<Collider2D>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Player>();
        new GameObject("Trap").AddComponent<Trap>();
    }

    private static GameObject Panel(string name)
    {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    private static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    private static void PrintMenu()
    {
        var manager = StartManager.Instance;
        // Six texts are printed; gameMoney and gameMoney2 are left out.
        foreach (var text in new[] { manager.gameInfo, manager.gameTime, manager.gameDie, manager.gameRestText, manager.gameMoneyText, manager.version })
            System.Console.WriteLine(text.text);
    }
}
