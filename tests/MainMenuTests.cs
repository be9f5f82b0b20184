using Xunit;

public class MainMenuTests
{
    [Fact]
    public void ButtonsSlideInAndEachDoesItsJob()
    {
        string output = Play.Run("wait 4", "show Play_Button", "show Rateus_button", "click Rateus_button", "click More_Button", "click Play_Button");
        Assert.Contains("Play_Button pos=(0.43, -1.94, 0)", output);
        Assert.Contains("Rateus_button pos=(3.15, -1.54, 0)", output);
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=", output);
        Assert.Contains("open URL https://play.google.com/store/apps/developer?id=", output);
        Assert.EndsWith("level 1 loaded", output.TrimEnd());
    }
}
