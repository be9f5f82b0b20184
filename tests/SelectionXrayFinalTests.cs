using Xunit;

public class SelectionXrayFinalTests
{
    [Fact]
    public void SelectionPicksThePatientOrGoesBack()
    {
        string output = Play.Run("click Play_Button", "wait 1.2", "show Title", "click Previous_Button",
            "click Play_Button", "click Character_2", "wait 0.1", "show Character_1", "show Character_2");
        Assert.Contains("Title pos=(-0.11, 2.35, 0)", output);
        Assert.Contains("level 1 loaded\nad asked: ShowAdmobInterstitial\n", output.Replace("\r", ""));
        Assert.Contains("ad asked: InitializeAdmobInterstitial\nlevel 0 loaded", output.Replace("\r", ""));
        Assert.Contains("ad asked: InitializeAdmobInterstitial\nlevel 2 loaded", output.Replace("\r", ""));
        // Character_2 is set after LoadLevel, which takes effect only at the end of the frame.
        Assert.Contains("Character_1 pos=(0, 0, 0) scale=(0, 0, 1)", output);
        Assert.Contains("Character_2 pos=(0, 0, 0) scale=(1, 1, 1)", output);
    }

    [Fact]
    public void XrayScansThePickedPatient()
    {
        string output = Play.Run("click Play_Button", "click Character_1", "wait 1.1",
            "show Green_lights", "show Onmetre", "show Xray_image", "show Character_1", "show On_Button",
            "click On_Button", "show Audiosound",
            "click Asset_Button", "show Green_lights", "show Onmetre", "show On_Button",
            "click On_Button", "show Onmetre", "show Audiosound", "show Character_1",
            "wait 2.6", "show Audiosound", "show Character_1", "show On_Button", "show plusParticles", "show ParticlesSound",
            "wait 1", "show Next_Button", "click Previous_Button", "click Next_Button");
        Assert.Contains("Green_lights pos=(0, 0, 0) scale=(0, 0, 0)", output);
        Assert.Contains("Onmetre pos=(0, 0, 0) scale=(0, 0, 0)", output);
        Assert.Contains("Xray_image pos=(0, 0, 0) scale=(0, 0, 0)", output);
        Assert.Contains("Character_1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped", output);
        Assert.Contains("button=disabled", output);
        // The disabled On button sends nothing: no sound before Asset.
        Assert.DoesNotContain("sound=playing", output.Substring(0, output.IndexOf("Green_lights pos=(0, 0, 0) scale=(1, 1, 1)")));
        Assert.Contains("Onmetre pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped", output);
        Assert.Contains("Onmetre pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing", output);
        Assert.Contains("Audiosound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=playing", output);
        Assert.Contains("Character_1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing", output);
        string after = output.Substring(output.LastIndexOf("Audiosound"));
        Assert.Contains("Audiosound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=stopped", after);
        Assert.Contains("Character_1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped", after);
        Assert.Contains("button=disabled", after);
        Assert.Contains("particles=playing", after);
        Assert.Contains("ParticlesSound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=playing", after);
        Assert.Contains("Next_Button pos=(4.15, 2.8, 0)", after);
        Assert.EndsWith("level 2 loaded\nad asked: ShowLeadboltInterstitial\nlevel 4 loaded", output.Replace("\r", "").TrimEnd());
    }

    [Fact]
    public void FinalShowsThePickedPatientAndLeads()
    {
        string output = Play.Run("click Play_Button", "click Character_1", "click Next_Button", "click Next_Button", "wait 0.1",
            "show Health_Particles", "show Health_Particles1", "show Character_1", "show Character_2", "show Goodjobsound",
            "click Replay_button", "click Character_2", "click Next_Button", "click Next_Button", "wait 0.1",
            "show Character_2", "click Home_button");
        Assert.Contains("Health_Particles pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) particles=playing order=20", output);
        Assert.Contains("Health_Particles1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) particles=playing order=20", output);
        Assert.Contains("Character_1 pos=(0, 0, 0) scale=(1, 1, 1)", output);
        Assert.Contains("Character_2 pos=(0, 0, 0) scale=(0, 0, 1)", output);
        Assert.Contains("Goodjobsound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=playing", output);
        Assert.Contains("level 5 loaded\nad asked: ShowChartboost", output.Replace("\r", ""));
        Assert.Contains("level 1 loaded", output);
        Assert.Contains("Character_2 pos=(0, 0, 0) scale=(1, 1, 1)", output);
        Assert.EndsWith("level 0 loaded", output.TrimEnd());
    }
}
