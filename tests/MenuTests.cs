using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void BootResetsProgressAndOpensScene1AfterATenthOfASecond()
    {
        var game = new Game();
        PlayerPrefs.SetInt("CLevel", 4);
        game.Then("wait 0.09");
        Assert.DoesNotContain("scene Scene 1 loaded", Engine.Log);
        Assert.Equal(0, PlayerPrefs.GetInt("CLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Main"));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Levels"), PlayerPrefs.GetInt("Restart1")));
        Assert.Equal(60, Application.targetFrameRate);
        game.Then("wait 0.03");
        Assert.Contains("scene Scene 1 loaded", Engine.Log);
    }
}
