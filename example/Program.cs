/*
 * Runs the game headless and prints what the screen would show. The Loading script runs frame by
 * frame until it asks for the Main scene. Then the main menu is built and run with Host.Run(3).
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Unity's part of starting the game: the loading screen, then the main menu, and what the screen shows.
public static class Program
{
    public static void Main()
    {
        Host.Reset();
        Host.NewScene(0, "Loading");
        LoadingMain loading = Scene.Add<LoadingMain>("Loading");
        // The cap of 1000 frames ends the loop even if Loading never asks for Main. The next line
        // then prints whatever scene was asked, if any.
        for (int frame = 0; frame < 1000 && Host.SceneAsked != "Main"; frame++) Host.Frame();
        Console.WriteLine("Loading screen: " + loading.percents.text + ", then scene " + Host.SceneAsked);

        MainMenuScene scene = MainMenuScene.Build();
        Host.Run(3);
        Translate1 t = scene.translate;
        Console.WriteLine("Canvases on: " + string.Join(", ", scene.Shown()));
        Console.WriteLine("Consent panel: " + (scene.menu.gdprPanel.activeSelf ? "shown" : "hidden"));
        Console.WriteLine("Title: " + t.main.text);
        Console.WriteLine("Buttons: " + string.Join(" | ", t.play.text, t.settings.text, t.help.text, t.leader.text, t.quit.text));
        Console.WriteLine("Maps: " + string.Join(" | ", t.forest.text, t.epic.text, t.ska.text));
        Console.WriteLine("Level progress: " + scene.menu.levelcount.text + " (" + scene.menu.progress.fillAmount.ToString("0%") + ")");
    }
}
