/*
 * Fires the 3D battle guns with a touch and checks what one shot does to a target on the z axis in
 * front of a gun at the origin. Each gun gets an AudioSource, a firePoint child, a registered
 * trail prefab and a clip of 5, which one shot brings to 4. The target's component decides the
 * result: BattleEnemy, HpBarEnemy and BossBattleEnemy lose 25 of 100, while a BarrelEnemy is
 * destroyed.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Gun3DTests : GameTest
{
    private static dynamic BattleGun(Type type, GameObject target)
    {
        GameObject gun = new GameObject("Gun");
        gun.AddComponent<AudioSource>();
        new GameObject("firePoint").transform.SetParent(gun.transform);
        dynamic script = gun.AddComponent(type);
        // The list also holds an object with no collider, which a shot cannot hit.
        script.enemies = new[] { target, new GameObject("Other") };
        script.damage = 25;
        script.clipsize = 5;
        GameObject trail = Host.Prefab(new GameObject("Trail"));
        trail.AddComponent<BulletTrail>();
        script.BulletTrailPrefab = trail;
        return script;
    }

    private static GameObject Target(float z)
    {
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(0, 0, z);
        // A 3D BoxCollider, since these guns aim in 3D rather than on the 2D plane.
        target.AddComponent<BoxCollider>();
        return target;
    }

    private static void Touch()
    {
        Input.SetTouch(true);
        Host.Frame();
        Input.SetTouch(false);
    }

    /// <summary>
    /// Reads the private clip through reflection; a wrong field name fails with a
    /// NullReferenceException.
    /// </summary>
    private static int Clip(object gun) => (int)gun.GetType().GetField("clip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gun);

    [Theory]
    [InlineData(typeof(BattleM16), "enemy")]
    [InlineData(typeof(BattleMP5), "hpbar")]
    [InlineData(typeof(BattleMakarov), "barrel")]
    [InlineData(typeof(BattleRemington), "boss")]
    [InlineData(typeof(BattleM21), "enemy")]
    [InlineData(typeof(BattleMakarov), "boss")]
    public void ATouchShootsAndTheTargetTakesTheShotByItsKind(Type gunType, string kind)
    {
        GameObject target = Target(10);
        BattleEnemy enemy = kind == "enemy" ? target.AddComponent<BattleEnemy>() : null;
        HpBarEnemy hpbar = kind == "hpbar" ? target.AddComponent<HpBarEnemy>() : null;
        BossBattleEnemy boss = kind == "boss" ? target.AddComponent<BossBattleEnemy>() : null;
        if (kind == "barrel") target.AddComponent<BarrelEnemy>();
        if (enemy != null) enemy.health = 100;
        if (boss != null) boss.health = 100;
        if (hpbar != null)
        {
            hpbar.hp = 100;
            Scene.Fill(hpbar);
        }
        dynamic gun = BattleGun(gunType, target);
        Host.Frame();
        Touch();
        Assert.True(gun.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(4, Clip(gun));
        Assert.NotNull(GameObject.Find("Trail(Clone)"));
        // The damage is read one frame after the touch frame.
        Host.Frame();
        switch (kind)
        {
            case "enemy":
                Assert.Equal(75, enemy.health);
                break;
            case "hpbar":
                Assert.Equal(75, hpbar.hp);
                // 75 of 100 hp fills 0.75 of the bar.
                Assert.Equal(0.75f, hpbar.bar.fillAmount);
                break;
            case "barrel":
                // Compared with == because a destroyed UnityEngine.Object equals null only through
                // its own operator.
                Assert.True(target == null);
                break;
            case "boss":
                Assert.Equal(75, boss.health);
                break;
        }
    }

    [Fact]
    public void NoTouchNoShotAndNothingPastFiftyUnits()
    {
        BattleEnemy enemy = Target(10).AddComponent<BattleEnemy>();
        enemy.health = 100;
        dynamic gun = BattleGun(typeof(BattleMossberg), enemy.gameObject);
        // Five frames without a touch do nothing. Five frames of held touch fire just one round:
        // 100 − 25 = 75.
        Host.Run(5);
        Assert.Equal(100, enemy.health);
        Input.SetTouch(true);
        Host.Run(5);
        Input.SetTouch(false);
        Assert.Equal(75, enemy.health);
        Assert.Equal(4, Clip(gun));

        // A fresh scene with a target at z 60, past 50 units: the touch still spends a round, but
        // the health stays at 100.
        Host.NewScene(0);
        BattleEnemy far = Target(60).AddComponent<BattleEnemy>();
        far.health = 100;
        dynamic other = BattleGun(typeof(BattleM21), far.gameObject);
        Host.Frame();
        Touch();
        Assert.Equal(4, Clip(other));
        Assert.Equal(100, far.health);
    }
}
