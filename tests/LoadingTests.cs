/*
 * Checks that LoadingMain counts one percent per frame and asks Host for the Main scene only on
 * the frame after it shows 100%.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
    [Fact]
    public void LoadingScreenAsksForMainAfterShowing100Percent()
    {
        LoadingMain loading = Scene.Add<LoadingMain>("Loading");
        Host.Run(50);
        Assert.Equal("50%", loading.percents.text);
        Assert.Null(Host.SceneAsked);
        Host.Run(50);
        Assert.Equal("100%", loading.percents.text);
        Assert.Null(Host.SceneAsked);
        Host.Frame();
        Assert.Equal("Main", Host.SceneAsked);
    }
}
