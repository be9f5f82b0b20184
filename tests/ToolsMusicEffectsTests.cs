/*
 * Checks the shared tool and effect scripts away from their own scenes. A Host is made directly,
 * and objects with components are added by "add" commands. They are then driven by commands or by
 * direct Engine.Frame calls. Drag plays its tool's feedback while held and raises down, move and
 * up events. The music object survives every load, and the effect scripts move, scale, turn and
 * blink objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolsMusicEffectsTests
{
    [Fact]
    public void HeldToolsGiveFeedbackAndTellSubscribers()
    {
        var host = new Host(new StringWriter());
        foreach (string command in new[] { "add showerSound AudioSource", "add showerparticle ParticleSystem", "add Shower Drag",
            "add Dropsound AudioSource", "add Shampoo Drag", "add pimplesound AudioSource", "add Pimples Drag",
            "add girlpainsound AudioSource", "add Injection_1 Drag", "add ThermomettreSounds AudioSource", "add Thermometre_1 Drag" })
            host.Run(command);
        GameObject shower = GameObject.Find("Shower");
        var events = new List<string>();
        Drag drag = shower.GetComponent<Drag>();
        // The handlers record the order in which Drag raises its events.
        drag.ActionDownEvent += () => events.Add("down");
        drag.ActionMoveEvent += () => events.Add("move");
        drag.ActionUpEvent += () => events.Add("up");

        host.Run("down Shower");
        Assert.True(GameObject.Find("showerSound").audio.isPlaying && GameObject.Find("showerparticle").particleSystem.isPlaying);
        // Level 0 is not 4 or 6: the held tool is lifted.
        Assert.Equal(20, shower.renderer.sortingOrder);
        host.Run("move 1 1");
        // One move command and this 0.05 s wait give four move events in the expected list, so
        // moves are raised more than once per command while the tool is held.
        host.Run("wait 0.05");
        host.Run("up");
        Assert.False(GameObject.Find("showerSound").audio.isPlaying || GameObject.Find("showerparticle").particleSystem.isPlaying);
        Assert.Equal(new[] { "down", "move", "move", "move", "move", "up" }, events);

        // Each sound is started by hand before the press, so the assertion shows that releasing
        // the tool stops it.
        foreach (var (tool, sound) in new[] { ("Shampoo", "Dropsound"), ("Pimples", "pimplesound"), ("Injection_1", "girlpainsound"), ("Thermometre_1", "ThermomettreSounds") })
        {
            GameObject.Find(sound).audio.Play();
            host.Run("down " + tool);
            host.Run("up");
            Assert.False(GameObject.Find(sound).audio.isPlaying, sound);
        }
    }

    [Fact]
    public void MusicOutlivesEachLoadAndStaysOne()
    {
        var host = new Host(new StringWriter());
        // The object is found before any command runs, so the assertion compares the level 0
        // object with the one left after levels 1, 2, 4 and 5 and back to 0. Single also fails on
        // zero matches or on several.
        GameObject music = GameObject.Find("BgSoundController");
        foreach (string command in new[] { "click Play_Button", "click Character_1", "click Next_Button", "click Next_Button", "click Home_button", "wait 0.1" })
            host.Run(command);
        Assert.Same(music, Engine.Objects.Single(o => o.name == "BgSoundController"));
        Assert.True(music.audio.isPlaying);
    }

    [Fact]
    public void EffectsMoveScaleTurnAndBlinkTheirObjects()
    {
        // Cloud goes from initial (4, 2) to final (-4, 2) in 2 s, and Moon is turned with the
        // Cloud object as its camera.
        string output = Play.Run("click Play_Button", "click Character_1", "add Arrow ArrowEffect", "add Swing ButtonEffect",
            "add Character_2 ButtonPinPong", "add Pulse ScaleBtnEffect", "add Cloud CloudEffect finalx=-4 finaly=2 initialx=4 initialy=2 time=2",
            "add Drift CloudMovement", "add Bob DownArrowEffect", "add Moon BillboardMoon cam=Cloud", "add Star tk2dSprite BlinkEffect",
            "wait 0.5", "show Arrow", "show Swing", "show Character_2", "show Pulse", "show Bob",
            "wait 2.5", "show Cloud", "show Moon", "wait 30", "show Drift");
        Play.InOrder(output, "level 2 loaded", "Arrow pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, -1.58)",
            "Swing pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 3.25)", "Character_2 pos=(0, 0, 0) scale=(0.97, 0.97, 1)",
            "Pulse pos=(0, 0, 0) scale=(1.1, 1.1, 1)", "Bob pos=(0, -0.19, 0)",
            // Back at initial after 2 s, and half way to final again.
            "Cloud pos=(0.07, 2, 0)", "Moon pos=(0, 0, 0) scale=(1, 1, 1) rot=(-88.09, 90, 0)", "Drift pos=(12.78, 0, 0)");

        tk2dSprite star = GameObject.Find("Star").GetComponent<tk2dSprite>();
        var alphas = new List<float> { star.color.a };
        // Alpha is recorded only when it changes, so the list holds the start value and each
        // switch over the 130 frames.
        for (int frame = 0; frame < 130; frame++)
        {
            Engine.Frame();
            if (star.color.a != alphas.Last()) alphas.Add(star.color.a);
        }
        // Each phase lasts under a second, so two changes, each between hidden and shown.
        Assert.True(alphas.Count >= 3);
        Assert.All(alphas, alpha => Assert.True(alpha == 0f || alpha == 1f));
    }
}
