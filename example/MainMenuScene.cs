/*
 * Builds the main menu scene by hand. Each script gets its own object through Scene.Add, and the
 * links a scene file would make are then set: one SQL object is shared by Translate1, MainMenu and
 * Ldrboard, and Translate1 is handed to HelpScript. Shown then reports which of MainMenu's Canvas
 * fields are active, by object name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The main menu, as its scene joins it.
public class MainMenuScene
{
    public SQL sql;
    public Translate1 translate;
    public MainMenu menu;
    public SwipeMenu swipe;
    public HelpScript help;
    public Ldrboard leaderboard;

    public static MainMenuScene Build()
    {
        Host.NewScene(1, "Main");
        var scene = new MainMenuScene();
        scene.sql = Scene.Add<SQL>("SQL");
        scene.translate = Scene.Add<Translate1>("Translate");
        scene.translate.sql = scene.sql;
        scene.menu = Scene.Add<MainMenu>("MainMenu");
        scene.menu.sql = scene.sql;
        Host.Prefab(scene.menu.adsPrefab);
        // Hides every Canvas field of MainMenu except the field named main, so only that canvas
        // starts visible. Shown reads these same fields.
        foreach (var canvas in typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(Canvas) && f.Name != "main"))
            ((Canvas)canvas.GetValue(scene.menu)).gameObject.SetActive(false);
        scene.menu.zombie1.transform.localPosition = new Vector3(1700, -300, 0);
        scene.menu.zombie2.transform.localPosition = new Vector3(1889, -300, 0);
        scene.swipe = Scene.Add<SwipeMenu>("SwipeMenu");
        scene.swipe.panel.SetActive(false);
        scene.help = Scene.Add<HelpScript>("Help");
        scene.help.translate = scene.translate;
        scene.leaderboard = Scene.Add<Ldrboard>("Leaderboard");
        scene.leaderboard.sql = scene.sql;
        // The record object gets seven Text children before Host.Prefab registers it.
        for (int i = 0; i < 7; i++)
            new GameObject("Field" + i).AddComponent<Text>().transform.SetParent(scene.leaderboard.record.transform);
        Host.Prefab(scene.leaderboard.record);
        return scene;
    }

    // The canvases on screen, by name.
    public string[] Shown()
    {
        return typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(Canvas))
            .Select(f => (Canvas)f.GetValue(menu)).Where(c => c.gameObject.activeSelf).Select(c => c.name).ToArray();
    }
}
