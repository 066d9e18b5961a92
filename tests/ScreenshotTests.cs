using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenshotTests : GameTest
{
    [Fact]
    public void PWritesAPngOfTheScreensSize()
    {
        string file = HiResScreenShots.ScreenShotName(0, 0);
        if (File.Exists(file)) File.Delete(file);
        HiResScreenShots shots = Scene.Add<HiResScreenShots>("Shots");
        Host.Run(3);
        Assert.False(File.Exists(file));

        Input.SetKey(KeyCode.P, true);
        Host.Frame();
        byte[] png = File.ReadAllBytes(file);
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
        Assert.Equal("IHDR", System.Text.Encoding.ASCII.GetString(png, 12, 4));
        int Read(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
        Assert.Equal((Screen.width, Screen.height), (Read(16), Read(20)));
        Assert.Equal((Screen.width, Screen.height), (shots.resWidth, shots.resHeight));
    }
}
