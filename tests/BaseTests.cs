using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BaseTests : GameTest
{
    private static Translate3 NewTranslate3(SQL sql)
    {
        Translate3 locale = Scene.Add<Translate3>("Translate3");
        locale.sql = sql;
        return locale;
    }

    private static void InCulture(string culture, System.Action action)
    {
        CultureInfo before = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            action();
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }

    [Fact]
    public void NamesFollowTheDatabaseLocale()
    {
        SQL sql = NewSQL();
        Names names = Scene.Add<Names>("Names");
        Host.Frame();
        Assert.Equal("Mike", names.NamesArray[0]);
        Assert.Equal(0, PlayerPrefs.GetInt("language"));

        sql.UpdateDB("lang", "locale", "ru");
        names = Scene.Add<Names>("Names");
        Host.Frame();
        Assert.Equal("Павел", names.NamesArray[0]);
        Assert.Equal(1, PlayerPrefs.GetInt("language"));
    }

    [Fact]
    public void Translate3TakesTheSystemLanguageFirstThenTheStoredTexts()
    {
        SQL sql = NewSQL();
        Translate3 locale = null;
        InCulture("ru-RU", () =>
        {
            locale = NewTranslate3(sql);
            Host.Frame();
        });
        Assert.Equal("День", locale.days.text);
        Assert.Equal("Дерево", locale.langdata[10]);
        Assert.Equal("ru", PlayerPrefs.GetString("langs"));

        PlayerPrefs.SetString("localKey", locale.GetSQLValues("en"));
        locale.ChangeLang();
        Assert.Equal("Day", locale.days.text);
        Assert.Equal("Back to main menu", locale.gomm.text);

        Translate3 next = NewTranslate3(sql);
        Host.Frame();
        Assert.Equal("Day", next.days.text);
    }

    [Fact]
    public void Translate2AndTranslate4ReadTheSameTexts()
    {
        SQL sql = NewSQL();
        Translate2 translate2 = Scene.Add<Translate2>("Translate2");
        translate2.sql = sql;
        InCulture("ru-RU", () => Host.Frame());
        Assert.Equal("День", translate2.title.text);
        Assert.Equal("Пропустить", translate2.wtext.text);

        PlayerPrefs.SetString("localKey", translate2.GetSQLValues("en"));
        translate2.ChangeLang("en");
        Assert.Equal("Day", translate2.title.text);
        Translate4 translate4 = Scene.Add<Translate4>("Translate4");
        Host.Frame();
        Assert.Equal("Day", translate4.frheader.text);
        Assert.Equal("Upgrades guns", translate4.chno.text);
    }

    // A build timer of the base, building now.
    private static Timer NewTimer(SQL sql, int minutes, int seconds, string building)
    {
        Translate3 locale = NewTranslate3(sql);
        locale.buildnow.text = "Building";
        Timer timer = Scene.Add<Timer>("Timer");
        timer.sql = sql;
        timer.locale = locale;
        timer.minutesTimer = minutes;
        timer.secondsTimer = seconds;
        timer.building = building;
        Host.Frame();
        return timer;
    }

    [Fact]
    public void BuildTimerCountsDownThenCompletesTheBuilding()
    {
        SQL sql = NewSQL();
        Timer timer = NewTimer(sql, 0, 1, "sawmill");
        Translate3 locale = timer.locale;
        Assert.Equal(1, timer.slider.maxValue);
        Host.Run(60);
        Assert.True(timer.gameObject.activeSelf);
        Assert.Equal(locale.langdata[17] + 0 + locale.langdata[20] + 1 + locale.langdata[21], timer.counter.text);
        System.Threading.Thread.Sleep(1000);
        Host.Run(2);
        Assert.False(timer.gameObject.activeSelf);
        Assert.Equal("", locale.buildnow.text);
        Assert.Equal("0", sql.Request("lvl", "saUSoMod"));
    }

    [Fact]
    public void SkipBuildCompletesAtOnce()
    {
        SQL sql = NewSQL();
        sql.NonQuery("UPDATE kinezis SET clvl='3'");
        Timer timer = NewTimer(sql, 5, 0, "festrelic1");
        timer.SkipBuild();
        Assert.False(timer.gameObject.activeSelf);
        Assert.Equal(("2", "0"), (sql.Request("kinezis", "clvl"), sql.Request("festrelic", "f1av")));
        Assert.Equal("Building", timer.locale.buildnow.text);
    }

    private static Spawn NewSpawn(int maxamount)
    {
        GameObject points = new GameObject("Spawn") { tag = "spawn" };
        for (int i = 1; i <= 3; i++)
        {
            GameObject point = new GameObject(i.ToString());
            point.transform.SetParent(points.transform);
            point.transform.position = new Vector3(10 * i, 0, 0);
        }
        GameObject zombie = Host.Prefab(new GameObject("Zombie") { tag = "enemy" });
        zombie.AddComponent<Enemy>();
        Spawn spawn = Scene.Add<Spawn>("Spawner");
        spawn.zombie = zombie;
        spawn.maxamount = maxamount;
        spawn.zhealth = 30;
        return spawn;
    }

    [Fact]
    public void SpawnerKeepsTwoZombiesOnTheFieldUntilTheWaveIsOut()
    {
        Spawn spawn = NewSpawn(3);
        Host.Run(2);
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("enemy");
        Assert.Equal(2, zombies.Length);
        Assert.All(zombies, z => Assert.Equal(30, z.GetComponent<Enemy>().health));
        Assert.Contains(zombies[0].transform.position.x, new[] { 10f, 20f });
        Assert.Equal((2f, 3f), (spawn.waveslider.value, spawn.waveslider.maxValue));

        Object.Destroy(zombies[0]);
        Object.Destroy(zombies[1]);
        Host.Run(3);
        Assert.Single(GameObject.FindGameObjectsWithTag("enemy"));
        Assert.Equal(3, spawn.zcount);
    }

    [Fact]
    public void BossMapSpawnsTheBossAtTheFirstPoint()
    {
        Host.NewScene(7);
        Spawn spawn = NewSpawn(4);
        Host.Frame();
        GameObject boss = GameObject.FindWithTag("enemy");
        Assert.Equal(80, boss.GetComponent<Enemy>().health);
        Assert.Equal(10f, boss.transform.position.x);
    }

    [Fact]
    public void SurvivorDiesAndTheLoseSceneLoadsTwoSecondsLater()
    {
        SurvScript surv = Scene.Add<SurvScript>("Surv");
        surv.shealth = 0;
        Host.Run(114);
        Assert.Null(Host.SceneAsked);
        Host.Run(12);
        Assert.Equal("5", Host.SceneAsked);
    }

    [Fact]
    public void SurvivorsMenuShowsTheChangeGunCanvas()
    {
        SurvsMenu menu = Scene.Add<SurvsMenu>("SurvsMenu");
        menu.cgcanvas.gameObject.SetActive(false);
        menu.ChangeGun();
        Assert.True(menu.cgcanvas.gameObject.activeSelf);
    }

    private static GameObject Body(string name, float x)
    {
        GameObject body = new GameObject(name);
        body.transform.position = new Vector3(x, 0, 0);
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<BoxCollider2D>();
        return body;
    }

    private static Move NewZombie(float x, int zhealth)
    {
        new GameObject("Blood");
        Body("Surv", 0);
        Body("Pins", 10);
        GameObject zombie = Body("Zombie", x);
        Move move = zombie.AddComponent<Move>();
        Scene.Fill(move);
        move.zhealth = zhealth;
        return move;
    }

    [Fact]
    public void ZombieTouchingTheSurvivorPushesItAndBothWaitASecond()
    {
        Move zombie = NewZombie(3, 50);
        Host.Run(50);
        GameObject surv = GameObject.Find("Surv");
        Assert.True(surv.GetComponent<Collider2D>().enabled);
        Assert.Equal(new Vector2(-2, 0), zombie.GetComponent<Rigidbody2D>().velocity);
        Host.Run(15);
        Assert.True(surv.GetComponent<Rigidbody2D>().velocity.x < 0);
        Assert.False(surv.GetComponent<Collider2D>().enabled);
        Assert.False(zombie.GetComponent<Collider2D>().enabled);
        Host.Run(61);
        Assert.True(surv.GetComponent<Collider2D>().enabled);
        Assert.True(zombie.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void ZombieTouchingThePinsLosesHealth()
    {
        Move zombie = NewZombie(10.5f, 50);
        Host.Frame();
        Assert.Equal(48, zombie.zhealth);
        Collider2D pins = GameObject.Find("Pins").GetComponent<Collider2D>();
        Assert.False(pins.enabled);
        Host.Run(40);
        Assert.Equal(46, zombie.zhealth);

        Object.Destroy(pins.gameObject);
        Body("Pins(Clone)", zombie.transform.position.x - 0.5f);
        Host.Frame();
        Assert.Equal(44, zombie.zhealth);
        Host.Run(40);
        Assert.Equal(42, zombie.zhealth);
    }

    [Fact]
    public void ShotZombieBleedsDropsLootAndIsDestroyed()
    {
        Move zombie = NewZombie(5, 10);
        Host.Frame();
        zombie.BulletShot(6, null);
        Host.Frame();
        Assert.False(zombie.dead);
        Assert.Equal(0, zombie.GetComponent<Rigidbody2D>().velocity.x);
        zombie.BulletShot(6, null);
        Host.Frame();
        Assert.True(zombie.dead);
        Assert.NotNull(GameObject.Find("Blood(Clone)"));
        Host.Run(10);
        Assert.True(zombie == null);
        Assert.InRange(PlayerPrefs.GetInt("stone"), 3, 9);
        Assert.Equal(PlayerPrefs.GetInt("stone").ToString(), zombie.StoneCount.text);
        Assert.Equal(PlayerPrefs.GetInt("bullets").ToString(), zombie.BulletsCount.text);
    }

    [Fact]
    public void ArrowFliesHidesBetweenTheMarksAndIsDestroyedPastThem()
    {
        new GameObject("Left0");
        new GameObject("Left1").transform.position = new Vector3(5, 0, 0);
        GameObject hero = new GameObject("Hero");
        hero.transform.position = new Vector3(10, 0, 0);
        MoveTrail arrow = NewArrow(20);
        arrow.hero = hero.transform;
        Host.Frame();
        Assert.Equal(-9f, arrow.GetComponent<Rigidbody2D>().velocity.x);
        Host.Run(60);
        Assert.InRange(arrow.transform.position.x, 6f, 12f);
        Assert.True(arrow.GetComponent<SpriteRenderer>().enabled);
        Host.Run(60);
        Assert.False(arrow.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0f, arrow.GetComponent<Rigidbody2D>().velocity.x);

        MoveTrail past = NewArrow(-3);
        past.hero = hero.transform;
        Host.Frame();
        Assert.True(past == null);
        Assert.True(arrow != null);
    }

    private static MoveTrail NewArrow(float x)
    {
        GameObject arrow = new GameObject("Arrow") { tag = "arrow" };
        arrow.transform.position = new Vector3(x, 0, 0);
        arrow.AddComponent<Rigidbody2D>();
        arrow.AddComponent<SpriteRenderer>();
        return arrow.AddComponent<MoveTrail>();
    }
}
