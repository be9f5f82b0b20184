/*
 * Waits 4 s for the menu buttons to reach their places, then checks that both store links open and
 * that Play loads level 1 last.
 */
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void ButtonsSlideInAndEachDoesItsJob()
    {
        string output = Play.Run("wait 4", "show Play_Button", "show Rateus_button", "click Rateus_button", "click More_Button", "click Play_Button");
        Play.InOrder(output, "level 0 loaded", "Play_Button pos=(0.43, -1.94, 0)", "Rateus_button pos=(3.15, -1.54, 0)",
            "open URL https://play.google.com/store/apps/details?id=", "open URL https://play.google.com/store/apps/developer?id=");
        Assert.EndsWith("level 1 loaded", output.TrimEnd());
    }
}
