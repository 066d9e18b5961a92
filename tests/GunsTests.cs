/*
 * Runs the survival base's gun screen against the database's starting account. SQL logs in,
 * GunsMenu lists the account's guns with their levels and upgrade costs, GunsTimer pays for an
 * upgrade and counts it down, and Gunitem stores a survivor's gun. Open builds the objects in
 * order and gives each the same SQL and Translate3. Account values are read back through sql.sqlc
 * to check what was charged. gunsscript.time, reset by GameTest, marks a running upgrade timer.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GunsTests : GameTest
{
    private SQL sql;
    private GunsMenu menu;
    private GunsTimer timer;

    // The survival base's guns screen: SQL, Translate3, GunsMenu and GunsTimer, open for a frame.
    private void Open(string wood = null, string cfgs = null)
    {
        // NewSQL has already run a frame, so SaveAccData overwrites the starting wood or gun list
        // before the menu reads them.
        sql = NewSQL();
        if (wood != null) sql.sqlc.SaveAccData("wood", wood);
        if (cfgs != null) sql.sqlc.SaveAccData("cfgs", cfgs);
        Translate3 locale = Scene.Add<Translate3>("Translate3");
        locale.sql = sql;
        menu = Scene.Add<GunsMenu>("GunsMenu");
        menu.sql = sql;
        menu.locale = locale;
        Scene.Fill(menu.gunsdrop);
        // Set to 5 so the upgrade test can see UpgradeGun put it back to 0.
        menu.gunsslider.AddComponent<Slider>().value = 5;
        timer = Scene.Add<GunsTimer>("GunsTimer");
        timer.sql = sql;
        timer.locale = locale;
        // One frame so every object has started before the test reads them.
        Host.Frame();
    }

    private string Account(string name) => (string)sql.sqlc.LoadAccData(name);

    [Fact]
    public void MenuListsTheAccountsGunsAndShowsTheFirst()
    {
        Open();
        Assert.True(sql.isLoggedIn);
        // Each option reads name | level, in the order of the account's guns.
        Assert.Equal(new[] { "AC-19 | 1", "Raptor Carbine | 2", "Pisces Carbine | 1" }, menu.gunsdrop.options.ConvertAll(o => o.text));
        Assert.Equal("Guns/Raptor Carbine", menu.gunsdrop.options[1].image.name);
        Assert.Equal(("Guns/Raptor Carbine", "Guns/Pisces Carbine"), (menu.gunpic1.sprite.name, menu.gunpic2.sprite.name));
        Assert.Equal(("AC-19", "1"), (sql.gunn, sql.gunl));
        // Level 1 costs 3600 wood and 960 metal; level 2 costs 4500 and 3600.
        Assert.Equal(("1", "3600", "960"), (menu.lvl1.text, menu.woodcount.text, menu.metalcount.text));
        Assert.Equal(("Wood", "Metal"), (menu.wood.text, menu.metal.text));
        Assert.Equal(("5000", "20000", "0"), (sql.bank.text, sql.wood.text, sql.gunlog.text));
    }

    [Fact]
    public void AnAccountWithoutGunsListsThreeStarterGuns()
    {
        // The literal string null, not a missing value, stands for an account with no guns.
        Open(cfgs: "null");
        Assert.Equal(new[] { "AC-19 | 0", "AC-19 | 0", "AC-19 | 0" }, menu.gunsdrop.options.ConvertAll(o => o.text));
        Assert.Equal("0", menu.lvl1.text);
        Assert.Equal("Guns/AC-19", menu.gunpic1.sprite.name);
    }

    [Fact]
    public void ChoosingAnotherGunSelectsAndShowsIt()
    {
        Open();
        // Setting the dropdown's value alone selects the gun.
        menu.gunsdrop.value = 1;
        Assert.Equal(("Raptor Carbine", "2"), (sql.gunn, sql.gunl));
        Assert.Equal(("2", "4500", "3600"), (menu.lvl1.text, menu.woodcount.text, menu.metalcount.text));
        menu.gunpic1.sprite = null;
        menu.ChangeGun();
        Assert.Equal("Guns/Raptor Carbine", menu.gunpic1.sprite.name);
    }

    [Fact]
    public void UpgradeChecksTheCostAndRecordsThePendingUpgrade()
    {
        Open();
        menu.UpgradeGun();
        Assert.False(menu.upgradegun.interactable);
        Assert.Equal(0, menu.gunsslider.GetComponent<Slider>().value);
        Assert.Equal((3600, 960), (sql.needWood, sql.needStone));
        Assert.Equal("AC-19", Account("guntime"));
    }

    [Fact]
    public void TimerPaysStartsAndUpgradesTheGunAtZero()
    {
        Open();
        menu.UpgradeGun();
        timer.StartTimer();
        Assert.True(gunsscript.time);
        // Starting charges 100 from the bank and 3600 wood and 960 metal from 20000 each, giving
        // 4900, 16400 and 19040. A second start while running charges nothing.
        Assert.Equal(("4900", "16400", "19040"), (Account("bank"), Account("wood"), Account("stone")));
        Assert.Equal("16400", sql.wood.text);
        Host.Frame();
        // The countdown starts at 45 minutes, with one frame already gone.
        Assert.Equal("44:59", timer.counter.text);
        timer.StartTimer();
        Assert.Equal("4900", Account("bank"));
        // 44 frames of 60 s leave 59 seconds. The next 60 s frame ends the timer, logs the upgrade
        // and raises the first gun: 1,2,1 becomes 2,2,1.
        Host.Run(44, 60f);
        Assert.True(gunsscript.time);
        Assert.Equal("00:59", timer.counter.text);
        Host.Frame(60f);
        Assert.False(gunsscript.time);
        Assert.Equal("00:00", timer.counter.text);
        Assert.Equal("1", sql.gunlog.text);
        Assert.Equal("null", Account("guntime"));
        Assert.Equal("2,2,1", Account("gunsquality"));
    }

    [Fact]
    public void SkipPaysAndUpgradesAtOnce()
    {
        Open();
        menu.gunsdrop.value = 2;
        menu.UpgradeGun();
        timer.StartTimer();
        // Ten minutes in, a skip with needReso 100 finishes at once. Start and skip together take
        // 1100 from the bank and twice the level-1 cost, 7200 wood and 1920 metal, and the third
        // gun reaches level 2.
        Host.Run(10, 60f);
        sql.needReso = 100;
        timer.SkipGunUpgrade();
        Assert.False(gunsscript.time);
        Assert.Equal(("3900", "12800", "18080", "400"), (Account("bank"), Account("wood"), Account("stone"), Account("resources")));
        Assert.Equal(("1", "null", "1,2,2"), (sql.gunlog.text, Account("guntime"), Account("gunsquality")));
        // After a skip, a new upgrade can start and counts down from the top again.
        menu.UpgradeGun();
        timer.StartTimer();
        Host.Frame();
        Assert.Equal("44:59", timer.counter.text);
    }

    [Fact]
    public void NothingHappensWhenTheResourcesFallShort()
    {
        // 100 wood is below the 3600 needed: no pending upgrade is recorded, and neither start nor
        // skip changes anything.
        Open(wood: "100");
        menu.UpgradeGun();
        Assert.Equal("null", Account("guntime"));
        timer.StartTimer();
        Assert.False(gunsscript.time);
        timer.SkipGunUpgrade();
        Assert.Equal(("5000", "100", "0", "1,2,1"), (Account("bank"), Account("wood"), sql.gunlog.text, Account("gunsquality")));
        // Only the shown texts change here; with a bank of 50 the start is still refused and the
        // stored bank and wood stay as they were.
        sql.wood.text = "20000";
        sql.bank.text = "50";
        timer.StartTimer();
        Assert.False(gunsscript.time);
        Assert.Equal(("5000", "100"), (Account("bank"), Account("wood")));
    }

    [Fact]
    public void GunItemShowsAndSavesTheSurvivorsGun()
    {
        Open();
        Gunitem item = Scene.Add<Gunitem>("Gunitem");
        item.sql = sql;
        item.mygunname = "Pisces Carbine";
        item.mygunlvl = "1";
        item.mygunowner = "Kate";
        // The item shows the three values and saves them joined by commas.
        item.GunChangeButton();
        Assert.Equal(("Pisces Carbine", "1", "Kate"), (item.gunname.text, item.gunlvl.text, item.gunowner.text));
        Assert.Equal("Pisces Carbine,1,Kate", Account("gun"));
    }
}
