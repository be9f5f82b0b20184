/*
 * Plays through patient selection, the X-ray scan and the final level, checking the printed states
 * in order. The patient picked in level 1 decides which Character object shows in the later
 * levels, while the other prints scale 0. Ad requests are printed next to the level loads, as the
 * expected text shows.
 */
using Xunit;

public class SelectionXrayFinalTests
{
    [Fact]
    public void SelectionPicksThePatientOrGoesBack()
    {
        // After 1.2 s Title sits at (-0.11, 2.35). Previous returns to level 0, and picking
        // Character_2 loads level 2 with Character_1 hidden.
        string output = Play.Run("click Play_Button", "wait 1.2", "show Title", "click Previous_Button",
            "click Play_Button", "click Character_2", "wait 0.1", "show Character_1", "show Character_2");
        Play.InOrder(output, "level 1 loaded\nad asked: ShowAdmobInterstitial\n", "Title pos=(-0.11, 2.35, 0)",
            "ad asked: InitializeAdmobInterstitial\nlevel 0 loaded", "level 1 loaded",
            "ad asked: InitializeAdmobInterstitial\nlevel 2 loaded",
            // Character_2 is set after LoadLevel, which takes effect only at the end of the frame.
            "Character_1 pos=(0, 0, 0) scale=(0, 0, 1)", "Character_2 pos=(0, 0, 0) scale=(1, 1, 1)");
    }

    [Fact]
    public void XrayScansThePickedPatient()
    {
        // Asset and On are pressed within the scene's first second.
        string output = Play.Run("click Play_Button", "click Character_1", "wait 0.1",
            "show Green_lights", "show Onmetre", "show Xray_image", "show Character_1", "show On_Button",
            "click On_Button", "show Audiosound",
            "click Asset_Button", "wait 1", "show Green_lights", "show Onmetre", "show On_Button",
            "click On_Button", "show Onmetre", "show Audiosound", "show Character_1",
            "wait 2.6", "show Audiosound", "show Character_1", "show On_Button", "show plusParticles", "show ParticlesSound",
            "wait 1", "show Next_Button", "click Previous_Button", "click Character_1", "click Next_Button");
        // Before Asset, the lights, meter and X-ray image print scale 0 and On is disabled. Asset
        // shows them and enables On, which starts the scan animation and sound. Then 2.6 s later
        // they stop, On is disabled again and particles play with their sound. One second after
        // that Next_Button appears, and after a new pick it leads to level 4.
        Play.InOrder(output, "Green_lights pos=(0, 0, 0) scale=(0, 0, 0)", "Onmetre pos=(0, 0, 0) scale=(0, 0, 0)",
            "Xray_image pos=(0, 0, 0) scale=(0, 0, 0)", "Character_1 pos=(0, 0, 0) scale=(1, 1, 1)", "button=disabled",
            // The disabled On button sends nothing.
            "Audiosound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=stopped",
            "Green_lights pos=(0, 0, 0) scale=(1, 1, 1)", "Onmetre pos=(0, 0, 0) scale=(1, 1, 1)", "button=enabled",
            "animation=playing", "sound=playing", "Character_1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing",
            "sound=stopped", "animation=stopped", "button=disabled", "particles=playing", "sound=playing",
            "Next_Button pos=(4.15, 2.8, 0)", "level 1 loaded", "level 2 loaded", "level 4 loaded");
    }

    [Fact]
    public void FinalShowsThePickedPatientAndLeads()
    {
        // Picking Character_1, then replaying with Character_2, checks that the final level
        // follows the latest pick; Home returns to level 0.
        string output = Play.Run("click Play_Button", "click Character_1", "click Next_Button", "click Next_Button", "wait 0.1",
            "show Health_Particles", "show Health_Particles1", "show Character_1", "show Character_2", "show Goodjobsound",
            "click Replay_button", "click Character_2", "click Next_Button", "click Next_Button", "wait 0.1",
            "show Character_2", "click Home_button");
        Play.InOrder(output, "level 5 loaded\nad asked: ShowChartboost",
            "Health_Particles pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) particles=playing order=20",
            "Health_Particles1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) particles=playing order=20",
            "Character_1 pos=(0, 0, 0) scale=(1, 1, 1)", "Character_2 pos=(0, 0, 0) scale=(0, 0, 1)", "sound=playing",
            "level 1 loaded", "level 5 loaded", "Character_2 pos=(0, 0, 0) scale=(1, 1, 1)", "level 0 loaded");
    }
}
