/*
 * Drives a HiResScreenShots component through simulated frames and checks what it writes to disk.
 * Frames without P create nothing, one P press writes a single PNG whose name and header both
 * carry the screen size, and a later separate press adds a second file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenshotTests : GameTest
{
    [Fact]
    public void PWritesAPngOfTheScreensSize()
    {
        // The folder comes from the path built for a 0x0 shot and is removed, so existence checks
        // start from nothing.
        string folder = Path.GetDirectoryName(HiResScreenShots.ScreenShotName(0, 0));
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
        HiResScreenShots shots = Scene.Add<HiResScreenShots>("Shots");
        Host.Run(3);
        Assert.False(Directory.Exists(folder));

        Input.SetKey(KeyCode.P, true);
        Host.Frame();
        string file = Assert.Single(Directory.GetFiles(folder));
        Assert.Contains(Screen.width + "x" + Screen.height, file);
        byte[] png = File.ReadAllBytes(file);
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
        Assert.Equal("IHDR", System.Text.Encoding.ASCII.GetString(png, 12, 4));
        // Reads a big-endian 32-bit integer; in a PNG's IHDR chunk, offsets 16 and 20 hold width
        // and height.
        int Read(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
        Assert.Equal((Screen.width, Screen.height), (Read(16), Read(20)));
        Assert.Equal((Screen.width, Screen.height), (shots.resWidth, shots.resHeight));

        // P is released for a frame so the next press is a new one rather than a held key.
        Input.SetKey(KeyCode.P, false);
        Host.Frame();
        System.Threading.Thread.Sleep(1000);
        Input.SetKey(KeyCode.P, true);
        Host.Frame();
        Assert.Equal(2, Directory.GetFiles(folder).Length);
    }
}
