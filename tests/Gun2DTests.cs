/*
 * Drives the 2D guns through engine frames and checks what each shot does. M16, MP5, Ingram,
 * Ithaca and M21 fire by themselves at the objects in their enemies list. Makarov and Mossberg
 * fire on the Fire1 button, Remington on the E key, and Winchester on Fire1 with a Reload button.
 * Helpers build a gun object with an AudioSource, a chain of fire-point children and a registered
 * trail prefab, plus targets that carry a BoxCollider2D. Assertions read enemy health, the shared
 * Preferences counters, trail copies and the guns' private clip and reload fields through
 * reflection.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Gun2DTests : GameTest
{
    /// <summary>
    /// Registered through Host.Prefab so guns can copy it; each copy is named Trail(Clone), the
    /// name the tests search for.
    /// </summary>
    private static GameObject TrailPrefab()
    {
        GameObject trail = Host.Prefab(new GameObject("Trail"));
        trail.AddComponent<BulletTrail>();
        return trail;
    }

    /// <summary>
    /// The BoxCollider2D is what a 2D hit test can find; the tag decides how a gun treats the
    /// object, and the tests use Enemy, Special, Untagged and enemy.
    /// </summary>
    private static GameObject Target(string tag, float x, float y = 0)
    {
        GameObject target = new GameObject("Target") { tag = tag };
        target.transform.position = new Vector3(x, y, 0);
        target.AddComponent<BoxCollider2D>();
        return target;
    }

    /// <summary>
    /// By default the enemy stands 5 units along x from a gun at the origin, on the same y line.
    /// </summary>
    private static EnemyHealth Enemy(string tag, int health, float x = 5)
    {
        EnemyHealth enemy = Target(tag, x).AddComponent<EnemyHealth>();
        enemy.health = health;
        return enemy;
    }

    // A gun object with its FirePoint child.
    private static dynamic Gun(Type type, string firePointPath = "FirePoint")
    {
        GameObject gun = new GameObject("Gun");
        gun.AddComponent<AudioSource>();
        Transform parent = gun.transform;
        // Each segment of the path becomes a child of the one before, so parent/child/FirePoint
        // makes three nested objects and only the last gets its own AudioSource, apart from the
        // gun's.
        foreach (string name in firePointPath.Split('/'))
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent);
            parent = child.transform;
        }
        parent.gameObject.AddComponent<AudioSource>();
        // Returned as dynamic so one helper can set the same-named public fields on whichever gun
        // type it is given.
        dynamic script = gun.AddComponent(type);
        script.BulletTrailPrefab = TrailPrefab();
        return script;
    }

    /// <summary>
    /// The numbers the automatic tests rely on: 10 damage, a fire rate of 10, 3 rounds a clip, 20
    /// units of reach and lvl 1.
    /// </summary>
    private static dynamic Automatic(Type type, GameObject aim)
    {
        dynamic gun = Gun(type);
        gun.enemies = new[] { aim };
        gun.fireRate = 10f;
        gun.damage = 10;
        gun.clipsize = 3;
        gun.distance = 20f;
        gun.lvl = 1;
        return gun;
    }

    /// <summary>
    /// GetField returns null for a missing or public field, so a wrong name fails here with a
    /// NullReferenceException rather than an assertion.
    /// </summary>
    private static T Private<T>(object script, string field)
        => (T)script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);

    // Shots in 80 frames at 60 a second: M16, MP5 and Ingram fire a clip of 3 every 0.1 s and reload for 0.5 s;
    // Ithaca and M21 reload after each shot.
    [Theory]
    [InlineData(typeof(M16), 6)]
    [InlineData(typeof(MP5), 6)]
    [InlineData(typeof(Ingram), 6)]
    [InlineData(typeof(Ithaca), 3)]
    [InlineData(typeof(M21), 3)]
    public void AutomaticGunHurtsTheEnemyCountsTheHitAndReloads(Type type, int shots)
    {
        EnemyHealth enemy = Enemy("Enemy", 1000);
        dynamic gun = Automatic(type, enemy.gameObject);
        Host.Frame();
        // A range rather than exactly 990: any damage from 1 to 10 passes for the first shot,
        // while the counters below must read exactly one hit.
        Assert.InRange(enemy.health, 990, 999);
        Assert.Equal((1, 1), (Preferences.SQLResume.TempDmg, Preferences.SQLResume.TempDmgCount));
        Assert.True(gun.GetComponent<AudioSource>().isPlaying);
        GameObject trail = GameObject.Find("Trail(Clone)");
        Assert.NotNull(trail);
        // The frames add up to 1 + 5 + 74 = 80, the span the shot counts above refer to, and the
        // trail must be gone by frame 6.
        Host.Run(5);
        // Uses == rather than Assert.Null because a destroyed UnityEngine.Object compares equal to
        // null only through its own == operator.
        Assert.True(trail == null);
        Host.Run(74);
        Assert.Equal(shots, Preferences.SQLResume.TempDmgCount);

        // A second gun with no enemies; after one frame its clip must read 1 of its 3.
        dynamic idle = Automatic(type, null);
        idle.enemies = new GameObject[0];
        Host.Frame();
        Assert.Equal(1, Private<int>(idle, "clip"));
    }

    [Fact]
    public void AutomaticGunDestroysAnEnemyAtNoHealth()
    {
        EnemyHealth enemy = Enemy("Enemy", 20);
        Automatic(typeof(M16), enemy.gameObject);
        // Two 10-damage shots finish the 20-health enemy within 10 frames. Preferences.health,
        // zeroed by GameTest, must then hold 20, the enemy's starting health.
        Host.Run(10);
        Assert.True(enemy == null);
        Assert.Equal(20, Preferences.health);
    }

    [Fact]
    public void WindowsTakeShotsAndFirstAidMendsThem()
    {
        Okno window = Target("Special", 5).AddComponent<Okno>();
        window.health = 50;
        Automatic(typeof(M16), window.gameObject);
        Host.Frame();
        // Unlike the enemy's ranged damage, a window loses the gun's full 10.
        Assert.Equal(40, window.health);

        // A second window placed 50 units up. Once it has been set with HealthOkna(25), shooting
        // the Healing object must leave it at 30 and destroy the first-aid object.
        Okno other = Target("Special", 0, 50).AddComponent<Okno>();
        other.health = 30;
        Host.Frame();
        other.HealthOkna(25);
        GameObject aid = Target("Special", 5, -5);
        aid.AddComponent<Healing>();
        Automatic(typeof(Ithaca), aid);
        Host.Frame();
        Assert.Equal(30, other.health);
        Assert.True(aid == null);

        GameObject kit = Target("Special", 5, -10);
        kit.AddComponent<Healing>();
        dynamic mp5 = Automatic(typeof(MP5), kit);
        // With lvl raised to 9 before the first frame, hitting the kit must leave the MP5's clip
        // at 9.
        mp5.lvl = 9;
        Host.Frame();
        Assert.Equal(9, Private<int>(mp5, "clip"));
    }

    [Fact]
    public void AShotAtNothingHitsNothing()
    {
        // Tagged and listed as an enemy but with no collider, so the shot has nothing to hit: the
        // sound plays, yet no hit is counted and no trail appears.
        GameObject ghost = new GameObject("Ghost") { tag = "Enemy" };
        ghost.transform.position = new Vector3(5, 0, 0);
        dynamic gun = Automatic(typeof(M16), ghost);
        Host.Frame();
        Assert.True(gun.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Preferences.SQLResume.TempDmgCount);
        Assert.Null(GameObject.Find("Trail(Clone)"));
    }

    /// <summary>
    /// One held frame, then 35 released frames, a little over half a second, so each call is a
    /// fresh press.
    /// </summary>
    private static void Press(string button)
    {
        Input.SetButton(button, true);
        Host.Frame();
        Input.SetButton(button, false);
        Host.Run(35);
    }

    [Theory]
    [InlineData(typeof(Makarov), 2f)]
    [InlineData(typeof(Mossberg), 2.5f)]
    public void PistolShootsOncePerPressAndReloadsAnEmptyClip(Type type, float reloadSeconds)
    {
        // The pistol is given no enemies list; Fire1 alone drives it.
        EnemyHealth enemy = Enemy("Untagged", 1000);
        dynamic gun = Gun(type);
        Host.Frame();
        Input.SetButton("Fire1", true);
        // Holding Fire1 for 40 frames must fire only once: 1000 − 15 = 985, and the clip drops
        // from 6 to 5.
        Host.Run(40);
        Input.SetButton("Fire1", false);
        Assert.Equal(985, enemy.health);
        // The shot sound comes from the FirePoint's AudioSource, not the gun's.
        Assert.True(((Transform)gun.transform.Find("FirePoint")).GetComponent<AudioSource>().isPlaying);
        Assert.Equal(5, Private<int>(gun, "clip"));
        // Five more presses empty the clip: 985 − 5 × 15 = 910, and reload turns on, so the next
        // press does no damage.
        for (int i = 0; i < 5; i++) Press("Fire1");
        Assert.Equal(910, enemy.health);
        Assert.True(Private<bool>(gun, "reload"));
        Press("Fire1");
        Assert.Equal(910, enemy.health);
        // At 60 frames a second, 2 s is 120 frames and 2.5 s is 150; after them the clip is full
        // again at 6.
        Host.Run((int)(reloadSeconds * 60));
        Assert.Equal(6, Private<int>(gun, "clip"));
        Press("Fire1");
        Assert.Equal(895, enemy.health);
    }

    [Fact]
    public void RemingtonFiresOnEWhileEnemiesAreAboutAndReloads()
    {
        // The fire point sits three levels down. The E key spends a round only while a target
        // tagged enemy is about.
        dynamic gun = Gun(typeof(Remington), "parent/child/FirePoint");
        gun.clipsize = 2;
        gun.lvl = 1;
        Host.Frame();
        Input.SetKey(KeyCode.E, true);
        Host.Frame();
        Input.SetKey(KeyCode.E, false);
        // Pressing E with no target leaves the clip at 2.
        Assert.Equal(2, Private<int>(gun, "clip"));

        Target("enemy", 3);
        Host.Run(40);
        Input.SetKey(KeyCode.E, true);
        Host.Frame();
        Input.SetKey(KeyCode.E, false);
        Assert.Equal(1, Private<int>(gun, "clip"));
        // One press spends one round yet leaves two trail copies; the name filter keeps the
        // registered prefab out of the count.
        Assert.Equal(2, Array.FindAll(UnityEngine.Object.FindObjectsOfType<BulletTrail>(), t => t.name == "Trail(Clone)").Length);
        Assert.True(gun.GetComponent<AudioSource>().isPlaying);
        Host.Run(40);
        Input.SetKey(KeyCode.E, true);
        Host.Frame();
        Input.SetKey(KeyCode.E, false);
        // The second round empties the clip and reload starts; 40 frames later the clip is back at
        // 2.
        Assert.True(Private<bool>(gun, "reload"));
        Host.Run(40);
        Assert.Equal(2, Private<int>(gun, "clip"));
        Assert.False(Private<bool>(gun, "reload"));
    }

    [Fact]
    public void WinchesterSpendsARoundAShotAndReloadsWithItsAnimation()
    {
        // Body/Stock puts the fire point under Body, and the Barrel with its 9 parts also goes
        // under Body, which GetChild(0) returns.
        dynamic gun = Gun(typeof(Winchester), "Body/Stock");
        Transform barrel = new GameObject("Barrel").transform;
        barrel.SetParent(((Transform)gun.transform).GetChild(0));
        for (int i = 0; i < 9; i++) new GameObject("Part" + i).transform.SetParent(barrel);
        gun.gameObject.AddComponent<Animation>();
        EnemyHealth near = Enemy("Enemy", 1000), far = Enemy("Enemy", 1000, 8);
        Host.Frame();
        Input.SetButton("Fire1", true);
        Host.Run(2);
        Input.SetButton("Fire1", false);
        Assert.Equal(15, Private<int>(gun, "clip"));
        // Two held frames spend one round of 16. The 25 damage lands on the near enemy at x 5 and
        // none reaches the one behind it at x 8.
        Assert.Equal((975, 1000), (near.health, far.health));
        Assert.NotNull(GameObject.Find("Trail(Clone)"));
        Animation animation = gun.GetComponent<Animation>();
        Input.SetButton("Reload", true);
        Host.Frame();
        Input.SetButton("Reload", false);
        Assert.True(animation.IsPlaying("Winchester_Reload"));
        Assert.True(Private<bool>(gun, "reload"));
        // Reload plays Winchester_Reload; 61 frames later Winchester_Idle plays and the clip is
        // full again at 16.
        Host.Run(61);
        Assert.True(animation.IsPlaying("Winchester_Idle"));
        Assert.Equal(16, Private<int>(gun, "clip"));
        Assert.False(Private<bool>(gun, "reload"));
    }
}
