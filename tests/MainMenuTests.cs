/*
 * Checks the main menu scene built by MainMenuScene.Build: its menu, translations, help pages,
 * leaderboard and map chooser, with two frames to start up. Tests set PlayerPrefs first, call the
 * menu's methods, then read PlayerPrefs, the texts and the canvases that scene.Shown() reports as
 * visible. Scene loads, quitting and opened links are recorded by Host instead of happening. Texts
 * follow the lang table of the database that GameTest reseeds.
 */
using System.Linq;
using System.Data;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    private static MainMenuScene Open()
    {
        MainMenuScene scene = MainMenuScene.Build();
        // Two frames so the scene's start-up has run before any assertion.
        Host.Run(2);
        return scene;
    }

    [Fact]
    public void OpeningShowsProgressTogglesAndConsent()
    {
        // Level 6 of 15 fills 0.4 of the bar. Music was never set and still shows as on, and the
        // GDPR panel opens while GDPRQuestions is unset.
        PlayerPrefs.SetInt("level", 6);
        PlayerPrefs.SetInt("sounds", 1);
        MainMenu menu = Open().menu;
        Assert.Equal("6 of 15", menu.levelcount.text);
        Assert.Equal(6 / 15f, menu.progress.fillAmount);
        Assert.Equal((true, false, true, false), (menu.sOn.gameObject.activeSelf, menu.sOff.gameObject.activeSelf, menu.mOn.gameObject.activeSelf, menu.mOff.gameObject.activeSelf));
        Assert.True(menu.tracks.enabled);
        Assert.True(menu.gdprPanel.activeSelf);

        // A fresh scene, since these settings are read at opening: with the questions answered the
        // panel stays hidden and both toggles show off.
        Host.NewScene(1);
        PlayerPrefs.SetInt("GDPRQuestions", 1);
        PlayerPrefs.SetInt("sounds", 0);
        PlayerPrefs.SetInt("music", 0);
        menu = Open().menu;
        Assert.False(menu.gdprPanel.activeSelf);
        Assert.Equal((false, true, false, true), (menu.sOn.gameObject.activeSelf, menu.sOff.gameObject.activeSelf, menu.mOn.gameObject.activeSelf, menu.mOff.gameObject.activeSelf));
        Assert.False(menu.tracks.enabled);
    }

    [Fact]
    public void OpeningAsksForFeedbackAfterARating()
    {
        // After a rating with feedback still wanted, the feedback canvas is the only one shown and
        // RateCount goes back to 0.
        PlayerPrefs.SetInt("RateCount", 2);
        PlayerPrefs.SetInt("sendfeedback", 1);
        MainMenuScene scene = Open();
        Assert.Equal(new[] { "feedcanv" }, scene.Shown());
        Assert.Equal(0, PlayerPrefs.GetInt("RateCount"));
        Assert.Equal("0 of 15", scene.menu.levelcount.text);
        Assert.True(scene.menu.gdprPanel.activeSelf);
    }

    [Fact]
    public void ZombiesWalkAcrossAndComeBack()
    {
        Transform zombie = Open().menu.zombie1.transform;
        // 60 frames of 0.1 s, six seconds, bring the zombie below x 1700. Over the next 25 seconds
        // it must come within 15 units of -1576 and end back past 1000.
        Host.Run(60, 0.1f);
        Assert.True(zombie.localPosition.x < 1700);
        float least = zombie.localPosition.x;
        for (int i = 0; i < 250; i++)
        {
            Host.Frame(0.1f);
            least = System.Math.Min(least, zombie.localPosition.x);
        }
        Assert.True(least <= -1576 + 15);
        Assert.True(zombie.localPosition.x > 1000);
    }

    [Fact]
    public void EachPanelShowsItsCanvasAndGoesBack()
    {
        MainMenuScene scene = Open();
        MainMenu menu = scene.menu;
        Assert.Equal(new[] { "main" }, scene.Shown());
        (System.Action press, string shown)[] steps =
        {
            (menu.Settings, "settings"), (menu.BillingOpen, "billingcanv"), (menu.BillingClose, "settings"),
            (() => menu.WarningOpen("Careful"), "warningcanv"), (menu.WarningClose, "main"),
            (menu.HelpOpen, "help"), (menu.HelpClose, "main"), (menu.LdrBoard, "leaders"), (menu.LdrNo, "main"),
            (menu.FeedbackShow, "feedcanv"), (menu.FeedbackNotNow, "main"),
            (menu.LevelHelpOpen, "levelhelpcanv"), (menu.LevelHelpClose, "main"),
        };
        // Each press must leave exactly one canvas shown; closing billing returns to settings, and
        // the other closes return to main.
        foreach (var step in steps)
        {
            step.press();
            Assert.Equal(new[] { step.shown }, scene.Shown());
        }
        Assert.Equal("Careful", menu.warningtext.text);
        Assert.True(menu.click.isPlaying);
    }

    [Fact]
    public void LeaderboardWithoutInternetShowsTheWarning()
    {
        MainMenuScene scene = Open();
        // Restored in finally because the value is process-wide and would carry into later tests
        // if LdrBoard threw.
        Application.internetReachability = NetworkReachability.NotReachable;
        try
        {
            scene.menu.LdrBoard();
        }
        finally
        {
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }
        // The warning opens on top of the main canvas, so both are shown.
        Assert.Equal(new[] { "main", "warningcanv" }, scene.Shown());
        Assert.StartsWith("The internet connection", scene.menu.warningtext.text);
    }

    [Fact]
    public void FeedbackQuitAndLinks()
    {
        MainMenuScene scene = Open();
        MainMenu menu = scene.menu;
        // FeedbackNever turns sendfeedback off; FeedbackYes closes the panel back to main.
        PlayerPrefs.SetInt("sendfeedback", 1);
        menu.FeedbackShow();
        menu.FeedbackNever();
        Assert.Equal(0, PlayerPrefs.GetInt("sendfeedback"));
        menu.FeedbackShow();
        menu.FeedbackYes();
        Assert.Equal(new[] { "main" }, scene.Shown());

        // Quit puts up the ad prefab and waits for an answer. NoButton keeps the menu, and only
        // YesButton asks Host to quit.
        menu.Quit();
        Assert.NotNull(GameObject.Find("adsPrefab(Clone)"));
        menu.NoButton();
        Assert.Equal(new[] { "main" }, scene.Shown());
        Assert.False(Host.QuitAsked);
        menu.YesButton();
        Assert.True(Host.QuitAsked);

        menu.PrivacyOpen();
        Assert.Contains("privacy-policy", Host.UrlOpened);
        menu.VK();
        Assert.Contains("vk.com", Host.UrlOpened);
    }

    [Fact]
    public void PlayOpensTheMapChooserOnTheCurrentMap()
    {
        PlayerPrefs.SetInt("currentMap", 2);
        MainMenuScene scene = Open();
        // With current map 2, Play hides every canvas, opens the swipe panel on page 1, and leaves
        // level at 1 when none was stored.
        scene.menu.Play();
        Assert.Empty(scene.Shown());
        Assert.True(scene.swipe.panel.activeSelf);
        Assert.Equal(1, scene.swipe.page);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void ChoosingAMapSelectsIt()
    {
        MainMenu menu = Open().menu;
        // Each map button stores its number, Forest 1, Epic 2 and Ska 3, and leaves only its own
        // button shown.
        menu.EpicOn();
        Assert.Equal(2, PlayerPrefs.GetInt("currentMap"));
        Assert.Equal((false, true, false), (menu.forestb.gameObject.activeSelf, menu.epicb.gameObject.activeSelf, menu.skab.gameObject.activeSelf));
        menu.SkaOn();
        Assert.Equal(3, PlayerPrefs.GetInt("currentMap"));
        menu.ForestOn();
        Assert.Equal(1, PlayerPrefs.GetInt("currentMap"));
        Assert.Equal((true, false, false), (menu.forestb.gameObject.activeSelf, menu.epicb.gameObject.activeSelf, menu.skab.gameObject.activeSelf));
    }

    [Fact]
    public void AMapPlaysTheNextLevelOnlyOnceItsProgressReachesIt()
    {
        MainMenuScene scene = Open();
        // A map plays only once its own progress reaches level 3. Epic at 2 is refused with no
        // scene asked, forest at 3 loads Forest3, and ska at 4 loads Ska3, named after the level
        // rather than the progress.
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("forest", 3);
        PlayerPrefs.SetInt("epic", 2);
        scene.menu.EpicPlay();
        Assert.Null(Host.SceneAsked);
        Assert.Empty(scene.Shown());
        scene.menu.ForestPlay();
        Assert.Equal("Forest3", Host.SceneAsked);
        PlayerPrefs.SetInt("ska", 4);
        scene.menu.SkaPlay();
        Assert.Equal("Ska3", Host.SceneAsked);
    }

    [Fact]
    public void SettingsAreStoredAndResetBringsLevelsBack()
    {
        MainMenuScene scene = Open();
        MainMenu menu = scene.menu;
        // Music alone drives the tracks: they stay on with sounds off and turn off with music.
        menu.SoundsOff();
        menu.MusicOn();
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("sounds"), PlayerPrefs.GetInt("music")));
        Assert.True(menu.sOff.gameObject.activeSelf && menu.mOn.gameObject.activeSelf);
        Assert.True(menu.tracks.enabled);
        menu.SoundsOn();
        menu.MusicOff();
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("sounds"), PlayerPrefs.GetInt("music")));
        Assert.False(menu.tracks.enabled);

        PlayerPrefs.SetInt("level", 9);
        // ResetNo leaves level 9 and returns to settings. ResetYes sets level and every map to 1
        // and shows resetok.
        menu.ResetProgress();
        menu.ResetNo();
        Assert.Equal(new[] { "settings" }, scene.Shown());
        Assert.Equal(9, PlayerPrefs.GetInt("level"));
        menu.ResetProgress();
        menu.ResetYes();
        Assert.Equal(new[] { "resetok" }, scene.Shown());
        Assert.Equal((1, 1, 1, 1), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("forest"), PlayerPrefs.GetInt("epic"), PlayerPrefs.GetInt("ska")));
        Assert.Equal("0 of 15", menu.levelcount.text);
        menu.ResetOk();
        Assert.Equal(new[] { "settings" }, scene.Shown());

        menu.OpenGDPR();
        Assert.True(menu.toggleGDPR.isOn);
        menu.toggleGDPR.isOn = false;
        menu.toggleCOPPA.isOn = true;
        menu.CloseGDPR();
        // The COPPA key is stored as ToggleCOPPA with a capital T, unlike toggleGDPR; closing also
        // marks the questions answered.
        Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("toggleGDPR"), PlayerPrefs.GetInt("ToggleCOPPA"), PlayerPrefs.GetInt("GDPRQuestions")));
        Assert.False(menu.gdprPanel.activeSelf);
    }

    [Fact]
    public void TextsFollowTheDatabaseLocaleAndChangeLang()
    {
        Translate1 translate = Open().translate;
        Assert.Equal("Play", translate.play.text);
        translate.ChangeLang("ru");
        Assert.Equal("Играть", translate.play.text);
        Assert.Contains(",", translate.quittext.text);

        Host.NewScene(1);
        // Writing ru into the lang table before opening makes the menu start in Russian; the
        // reseed in Dispose restores the table.
        NewSQL().NonQuery("UPDATE lang SET locale='ru'");
        Assert.Equal("Играть", Open().translate.play.text);
    }

    [Fact]
    public void HelpPagesThroughTwoPages()
    {
        MainMenuScene scene = Open();
        HelpScript help = scene.help;
        // The title and eight title–content pairs, read as seventeen texts in that order.
        string[] Shown() => new[] { help.title, help.title1, help.title2, help.title3, help.title4, help.title5, help.title6, help.title7, help.title8,
            help.content1, help.content2, help.content3, help.content4, help.content5, help.content6, help.content7, help.content8 }.Select(text => text.text).ToArray();
        help.DefaultHelp();
        Assert.Equal("1/2", help.pages.text);
        Assert.Equal(new[] { "Help", "Basics", "Building", "Survivors", "Guns", "Raids", " ", " ", " ", "Survive as many days as you can",
            "Build structures to strengthen your base", "Survivors work and defend the base", "Give your survivors better guns", "Send squads on raids for loot", " ", " ", " " }, Shown());
        help.ScrollRight();
        Assert.Equal("2/2", help.pages.text);
        Assert.Equal(new[] { " ", "Zombies", "Resources", "Wood", "Metal", "Bank", "Upgrades", "Night", "Levels", "Zombies attack every night",
            "Resources are needed for building", "The sawmill produces wood", "Metal is needed for walls and guns", "Money is kept in the bank",
            "Upgrade guns in the workshop", "Zombies are stronger at night", "A new level unlocks new buildings" }, Shown());
        Assert.False(help.right.interactable);
        Assert.True(help.left.interactable);
        help.ScrollLeft();
        Assert.Equal("1/2", help.pages.text);
        Assert.False(help.left.interactable);
        Assert.True(help.right.interactable);
        // Scrolling left on the first page stays there.
        help.ScrollLeft();
        Assert.Equal("1/2", help.pages.text);
        // After a language change, DefaultHelp reloads the texts in Russian and returns to page 1
        // with only right enabled.
        scene.translate.ChangeLang("ru");
        help.DefaultHelp();
        Assert.Equal(new[] { "Помощь", "Основы", "Продержись как можно больше дней" }, new[] { help.title.text, help.title1.text, help.content1.text });
        help.ScrollRight();
        Assert.Equal(new[] { "Уровни", "Новый уровень открывает новые здания" }, new[] { help.title8.text, help.content8.text });
        help.DefaultHelp();
        Assert.Equal((false, true), (help.left.interactable, help.right.interactable));
    }

    [Fact]
    public void LocalLeaderboardShowsARecordPerFourEntriesAndClears()
    {
        Ldrboard board = Open().leaderboard;
        // Nine entries per column, filled only at places 3 and 7, the last of each group of four;
        // two full groups plus one spare entry are expected to make two records.
        string[] Entries(string name) => new[] { "", "", "", name + "1", "", "", "", name + "2", "" };
        DataRow row = Preferences.dt.NewRow();
        foreach (string column in new[] { "names", "days", "heads", "kills", "dies", "scores" }) row[column] = Entries(column);
        Preferences.dt.Rows.Add(row);
        board.LoadLocal();
        Transform list = board.temprecord.transform;
        Assert.Equal(2, list.childCount);
        // In a record, the score is child 1 and the name is child 5.
        Assert.Equal("scores2", list.GetChild(1).GetChild(1).GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("names1", list.GetChild(0).GetChild(5).GetComponent<UnityEngine.UI.Text>().text);
        // Counts distinct record(Clone) parents among all Text objects, so a stray record outside
        // the list would also show up.
        Assert.Equal(2, Object.FindObjectsOfType<UnityEngine.UI.Text>().Select(t => t.transform.parent).Where(p => p?.name == "record(Clone)").Distinct().Count());
        board.ClearRecords();
        // The frame lets the removal take effect before the children are counted.
        Host.Frame();
        Assert.Equal(0, list.childCount);
    }
}
