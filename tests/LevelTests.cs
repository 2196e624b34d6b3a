/*
 * Drives level pieces by hand: contact handlers are invoked with SendMessage in place of physics,
 * and frames advance through PlayerLoop.Run, whose fixed deltaTime makes positions and timers
 * predictable. Body is the collider of whichever Player last awoke.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTests
{
    private static Collider2D Body => Player.Instance.GetComponent<Collider2D>();

    private static Transform Point(float x, float y)
    {
        var point = new GameObject("point").transform;
        point.position = new Vector3(x, y, 0);
        return point;
    }

    [Fact]
    public void TrapKillsAndTheWatchedAdResurrectsWithAShield()
    {
        var player = Player.Instance.gameObject;
        var trap = Object.FindObjectOfType<Trap>().gameObject;
        // A collider that is not the player's must leave the player alive.
        trap.SendMessage("OnTriggerEnter2D", new GameObject("box").AddComponent<Collider2D>());
        Assert.True(player.activeSelf);
        trap.SendMessage("OnTriggerEnter2D", Body);
        Assert.False(player.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt(UiManager.die));

        var ads = new GameObject("ads").AddComponent<U8Ads>();
        ads.noAds = new GameObject("noAds");
        ads.noAds.SetActive(false);
        ads.adsAward = new GameObject("adsAward");
        ads.adsAward.SetActive(false);
        // The reward callback gets rewardAnswer as it stands; with "0" the no-ads panel is
        // expected and the player stays inactive.
        ads.PlayerShieldAds();
        Assert.True(ads.noAds.activeSelf);
        Assert.False(player.activeSelf);
        SDKManager.Instance.rewardAnswer = "1";
        // With "1" the player is expected back through PlayerShield, which reactivates it and
        // raises adsCount to 1.
        ads.PlayerShieldAds();
        Assert.True(player.activeSelf);
        Assert.Equal(1, Player.Instance.adsCount);
        // The shield absorbs this hit: Die clears it and returns before deactivating anything.
        trap.SendMessage("OnTriggerEnter2D", Body);
        Assert.True(player.activeSelf);
        ads.ShowAds();
        Assert.True(ads.adsAward.activeSelf);
        // PlayerShield also stored 1 under adsKey, and the reloaded menu is expected to show it as
        // resurrection:001.
        Assert.Equal("resurrection:001", LoadMenu().gameRestText.text);

        new GameObject("banner").AddComponent<U8Banner>();
        // One frame lets the banner component's Start and Update run before the flag is read.
        PlayerLoop.Run(1);
        Assert.True(SDKManager.Instance.bannerShown);
    }

    [Fact]
    public void TrapsSpringOnThePlayersContact()
    {
        var ground = new GameObject("ground");
        ground.AddComponent<Image>();
        var destroyTrap = new GameObject("destroyTrap");
        var sprite = destroyTrap.AddComponent<SpriteRenderer>();
        destroyTrap.AddComponent<DestroyTrap>().obj = ground;
        var board = new GameObject("board");
        board.AddComponent<Rigidbody2D>();
        var fallingTrap = new GameObject("fallingTrap").AddComponent<FallingTrap>();
        fallingTrap.obj = board;
        fallingTrap.tf = Point(1, 5);
        var moveTrap = new GameObject("moveTrap").AddComponent<MoveTrap>();
        moveTrap.obj = Point(0, 0);
        moveTrap.point = Point(10, 0);
        moveTrap.moveSpeed = 6;
        var bullet = new GameObject("bullet");
        bullet.AddComponent<Bullet>().speed = 5;
        var triggerTrap = new GameObject("triggerTrap").AddComponent<TriggerTrap>();
        triggerTrap.obj = bullet;
        triggerTrap.pointTf = Point(2, 3);
        triggerTrap.isMove = true;
        var tileTrigger = new GameObject("tileTrigger").AddComponent<TileTrigger>();
        tileTrigger.tileMap = new GameObject("tileMap");
        tileTrigger.tileMap.SetActive(false);
        // A frame before any contact runs every Start; moveTrap's object still sits at x 0, so it
        // is expected to move only after contact.
        PlayerLoop.Run(1);
        Assert.Equal(0, moveTrap.obj.position.x);

        // SendMessage reaches every component on the object, so sending through the destroy trap's
        // transform still reaches DestroyTrap.
        foreach (var trap in new Component[] { destroyTrap.transform, fallingTrap, moveTrap, tileTrigger })
            trap.gameObject.SendMessage("OnTriggerEnter2D", Body);
        triggerTrap.gameObject.SendMessage("OnTriggerStay2D", Body);
        // Last() takes the newest body, since objects are kept in creation order and the search
        // keeps that order.
        var fallen = Object.FindObjectsOfType<Rigidbody2D>().Last();
        Assert.Equal(new Vector3(1, 5, 0), fallen.transform.position);
        Assert.Equal(new Vector2(0, -8), fallen.velocity);
        // Destroy requests are carried out only at the end of a frame, so removals show only after
        // this Run.
        PlayerLoop.Run(1);
        Assert.False(sprite.enabled);
        Assert.Null(Object.FindObjectOfType<Image>());
        Assert.Null(Object.FindObjectOfType<FallingTrap>());
        Assert.Null(Object.FindObjectOfType<TriggerTrap>());
        Assert.Null(Object.FindObjectOfType<TileTrigger>());
        // With targetFrameRate unset, deltaTime is 1/60 and the expected x is 6/60 = 0.1.
        Assert.Equal(6 * Time.deltaTime, moveTrap.obj.position.x, 4);
        Assert.True(tileTrigger.tileMap.activeSelf);
        var shot = Object.FindObjectsOfType<Bullet>().Single(b => b.isMove);
        // Only one bullet moves; from pointTf at x 2, one step at speed 5 gives 2 + 5/60 ≈ 2.083.
        Assert.Equal(2 + 5 * Time.deltaTime, shot.transform.position.x, 4);

        var speedTrap = new GameObject("speedTrap");
        var speedSprite = speedTrap.AddComponent<SpriteRenderer>();
        speedSprite.enabled = false;
        speedTrap.AddComponent<SpeedTrap>();
        speedTrap.SendMessage("OnTriggerEnter2D", Body);
        Assert.True(speedSprite.enabled);
        var show = new GameObject("show");
        var showSprite = show.AddComponent<SpriteRenderer>();
        showSprite.enabled = false;
        var spring = show.AddComponent<Show>().spring = new GameObject("spring");
        spring.SetActive(false);
        PlayerLoop.Run(1);
        show.SendMessage("OnCollisionEnter2D", new Collision2D { collider = Body });
        Assert.True(showSprite.enabled);
        Assert.True(spring.activeSelf);
    }

    [Fact]
    public void MoveBoardTurnsAtItsPointsAndCarriesAGroundedPlayer()
    {
        var board = Inactive();
        var moveBoard = board.AddComponent<MoveBoard>();
        moveBoard.pointA = Point(0, 0);
        moveBoard.pointB = Point(4, 0);
        moveBoard.speed = 60;
        board.transform.position = new Vector3(1, 0, 0);
        // Fields and start x are set before activation, so Awake and the first Start see them.
        board.SetActive(true);
        // At 60 units per second and a 1/60 step the board covers one unit a frame: 1→2→3→4 in
        // three frames, then four frames back to 0.
        PlayerLoop.Run(3);
        Assert.Equal(4, board.transform.position.x, 3);
        PlayerLoop.Run(4);
        Assert.Equal(0, board.transform.position.x, 3);

        var player = Player.Instance.transform;
        board.SendMessage("OnCollisionEnter2D", new Collision2D { collider = Body });
        PlayerLoop.Run(3);
        // The board goes 0→3 in three frames and the carried player is expected at 3 too.
        Assert.Equal(3, player.position.x, 3);
        board.SendMessage("OnCollisionExit2D", new Collision2D { collider = Body });
        PlayerLoop.Run(1);
        // Unparenting keeps the world position, so the player stays at 3 while the board moves on.
        Assert.Equal(3, player.position.x, 3);
        Assert.Null(player.parent);

        // A falling player fails IsGround's exact-zero test and must not be picked up.
        Player.Instance.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
        board.SendMessage("OnCollisionEnter2D", new Collision2D { collider = Body });
        Assert.Null(player.parent);
    }

    [Fact]
    public void BanTimeUnlocksAfterItsTimeAndWhileAResurrectionCanBePaid()
    {
        var button = new GameObject("button").AddComponent<Button>();
        button.gameObject.AddComponent<BanTime>().t = 0.1f;
        var coinButton = new GameObject("coinButton").AddComponent<Button>();
        coinButton.gameObject.AddComponent<BanTime>().k = 1;
        coinButton.GetComponent<BanTime>().t = 0;
        // Two frames are 2/60 ≈ 0.033 s, short of t = 0.1.
        PlayerLoop.Run(2);
        Assert.False(button.interactable);
        Assert.False(coinButton.interactable);
        StartManager.UpdateGameAdsMoney(1);
        // Twelve frames in all reach 0.2 s, past 0.1, and the money update now allows the coin
        // button too.
        PlayerLoop.Run(10);
        Assert.True(button.interactable);
        Assert.True(coinButton.interactable);
        Player.Instance.adsCount = 3;
        PlayerLoop.Run(1);
        Assert.False(coinButton.interactable);
    }

    [Fact]
    public void FpsUiShowsTheMeasuredRateInItsColour()
    {
        var text = new GameObject("fps").AddComponent<Text>();
        text.gameObject.AddComponent<FpsUi>().fps = text;
        PlayerLoop.Run(70);
        Assert.Equal("FPS:120", text.text);
        Assert.Equal(new Color(0, 0.51f, 1), text.color);
        // The step follows targetFrameRate: 50 frames at 45 advance the clock about 1.11 s, 40
        // frames at 30 about 1.33 s.
        Application.targetFrameRate = 45;
        PlayerLoop.Run(50);
        Assert.Equal(new Color(1, 1, 0), text.color);
        Application.targetFrameRate = 30;
        PlayerLoop.Run(40);
        Assert.Equal(new Color(1, 0, 0), text.color);
    }
}
