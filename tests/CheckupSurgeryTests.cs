/*
 * Drives the game from the menu into surgery with Play.Run, then checks with Play.InOrder that the
 * expected pieces of output appear in order. An expectation may skip over unrelated lines, but it
 * never matches output earlier than the one before it. ToSurgery is the shared opening, and
 * Surgery appends each test's commands to it. The tests cover the checkup tools in level 3, each
 * surgery step in level 4, which bone piece the gun removes, and when the cutter unlocks.
 */
using System.Linq;
using Xunit;

public class CheckupSurgeryTests
{
    /// <summary>
    /// Play, a patient and Next go from level 0 through levels 1 and 2 to level 4, so every Surgery
    /// run prints "level 4 loaded" first.
    /// </summary>
    static readonly string[] ToSurgery = { "click Play_Button", "click Character_1", "click Next_Button" };

    /// <summary>
    /// Concat keeps the ToSurgery clicks ahead of the given commands.
    /// </summary>
    static string Surgery(params string[] commands) { return Play.Run(ToSurgery.Concat(commands).ToArray()); }

    [Fact]
    public void CheckupGivesEachToolInTurn()
    {
        // Previous_Button in level 4 leads back to the checkup in level 3. There the thermometer
        // placed near (-0.9, -0.2) starts its animation and the gauge. Four seconds later the
        // injection moves from (10, -2) to (4.5, 0), and its drop near (2.85, -1.7) plays the pain
        // sound. Three seconds later the tablets show, and one second after they are placed
        // Next_Button appears.
        string output = Surgery("click Previous_Button", "wait 0.1",
            // Dropped elsewhere, the thermometer stays draggable and nothing else happens.
            "down Thermometre_1", "show Thermometre_1", "move 2 2", "up", "show Thermometre_1", "show ThermomettreSounds", "show Injection_1",
            "down Thermometre_1", "move -0.9 -0.2", "up", "show Thermometre_1", "show GaugeMachine", "wait 4.1", "show Injection_1",
            "down Injection_1", "move 2.85 -1.7", "up", "show Injection_1", "show girlpainsound", "wait 3.1", "show Tablets",
            "down Tablets", "move 0.47 -0.26", "up", "wait 1", "show Tablets", "show Next_Button", "click Next_Button");
        // The bare "sound=stopped" belongs to the thermometer sound's line, and placed tools print
        // spots slightly off the pointer, such as (-0.9, -0.22) for a move to (-0.9, -0.2).
        Play.InOrder(output, "level 3 loaded",
            // Held in level 3, a tool is lifted to sorting order 20.
            "Thermometre_1 pos=(-3, -2, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped order=20 drag=yes",
            "Thermometre_1 pos=(2, 2, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped order=20 drag=yes",
            "sound=stopped", "Injection_1 pos=(10, -2, 0)",
            "Thermometre_1 pos=(-0.9, -0.22, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing order=20 drag=no",
            "GaugeMachine pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing",
            "Injection_1 pos=(4.5, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=stopped order=0 drag=yes",
            "Injection_1 pos=(2.85, -1.69, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing order=20 drag=no",
            "girlpainsound pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sound=playing",
            "Tablets pos=(3, 1.5, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 order=0 drag=yes",
            "Tablets pos=(0.47, -0.26, 0) scale=(0.74, 0.74, 1) rot=(0, 0, 0) sprite=- alpha=1 order=20 drag=no",
            "Next_Button pos=(4.09, 2.85, 0)", "level 4 loaded");
    }

    [Fact]
    public void SurgeryRunsEveryStepInOrder()
    {
        // First_Aidbutton unlocks the plucker and disables itself. Holding plucker2 over (0.5,
        // 0.5) for 3.5 s fills in Colour, and moving it away sends plucker2 to (6.22, -0.47) and
        // unlocks the cutter. Each later tool unlocks the next button after its wait. Plucker_3
        // must pass the wound at (1.2, -0.9) before the tray at (3.85, 2.32) takes the bone, and
        // Plucker_4 must hold at (4, 1) for 2 s to get the healthy bone.
        string output = Surgery("wait 1.1", "click First_Aidbutton", "wait 1.6", "show Plucker_button", "show First_Aidbutton",
            "click Plucker_button", "wait 1.1", "down plucker2", "move -1.3 -2.1", "show plucker2", "move 0.5 0.5", "wait 3.5",
            "show Colour", "move -3 0", "wait 1.1", "show plucker2", "up", "show Cutter_button",
            "click Cutter_button", "wait 1.1", "down Cutterpicker", "move 1 -0.5", "up", "show line", "wait 10.1", "show Plucker_1button",
            "click Plucker_1button", "wait 1.1", "down Picker", "move 1 -0.5", "up", "wait 5.1", "show Zoom_button",
            "click Zoom_button", "wait 1.1", "down Zoom_instrument", "move 1 -0.5", "up", "show Bone", "wait 1.1", "show Stone_removerbutton",
            "click Stone_removerbutton", "wait 1.1", "down Gun", "move 1.5 -1", "up", "show Zoom_out", "down Gun", "up", "show Bone_piece1",
            "click Zoom_out", "wait 1.1", "down Plucker_3", "move 3.85 2.32", "up", "show Tray_1",
            "down Plucker_3", "move 1.2 -0.9", "move 3.85 2.32", "up", "show wound1", "show Tray_1",
            "wait 5.1", "down Plucker_4", "move 1.2 -0.9", "up", "show Stichiig_button", "down Plucker_4", "move 4 1", "show Plucker_4", "wait 2.1", "show Bone 12", "move 1.2 -0.9", "wait 2.1", "show Plucker_4", "up", "show Stichiig_button",
            "click Stichiig_button", "wait 17.1", "show Stiching_instrument", "show Bandage_button",
            "click Bandage_button", "wait 1.1", "down bandage", "move 1 -0.5", "up", "wait 2.1", "show Next_Button", "show ParticlesSound",
            "click Next_Button");
        // Each bare "button=enabled" or "button=disabled" belongs to the line of the button named
        // just before it.
        Play.InOrder(output, "level 4 loaded",
            "Plucker_button pos=(-3.96, 1.55, 0)", "button=enabled", "First_Aidbutton pos=(-3.94, 2.68, 0)", "button=disabled",
            // Held in level 4, a tool keeps its sorting order.
            "pressed", "plucker2 pos=(-1.3, -2.1, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=asets_03 alpha=1 order=0 drag=yes",
            "Colour pos=(0.5, 0.5, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1", "plucker2 pos=(6.22, -0.47, 0)", "Cutter_button", "button=enabled",
            "line pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing", "Plucker_1button", "button=enabled",
            "Zoom_button", "button=enabled", "Bone pos=(0, 0, 0) scale=(1, 1, 1)", "Stone_removerbutton", "button=enabled",
            "Zoom_out", "button=enabled", "Bone_piece1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) order=0",
            // Without the bone, the plucker leaves Tray_1 as it was.
            "Tray_1 pos=(3.85, 2.32, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1",
            "wound1 pos=(1.2, -0.9, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1", "Tray_1 pos=(3.85, 2.32, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=demag-boan-in-tray",
            // Nor does the wound take the fourth plucker without the healthy bone.
            "Stichiig_button pos=(-3.62, -0.68, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 button=disabled",
            "Plucker_4 pos=(4, 1, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=healthy-bone", "Bone 12 pos=(0, 0, 0) scale=(1, 1, 1)", "Plucker_4 pos=(9.34, -1.57, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=hand_08 alpha=1 order=0 drag=no",
            "Stichiig_button", "button=enabled", "Stiching_instrument pos=(1.08, -1.18, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1 animation=playing",
            "Bandage_button", "button=enabled", "Next_Button pos=(4.09, 2.85, 0)", "sound=playing", "level 5 loaded");
    }

    [Fact]
    public void GunLaserRemovesOnlyThePieceInItsBox()
    {
        // The first press and release leaves Bone_piece1 as it was. The press after each drop at
        // (1.5, 1.2) or (2.8, -0.2) removes piece 2 or 4, which then prints with no sprite or
        // alpha. The laser ends at the last drop point with scale 0.
        string output = Surgery("add Gun Drag", "down Gun", "up", "show Bone_piece1",
            "down Gun", "move 1.5 1.2", "up", "down Gun", "up", "down Gun", "move 2.8 -0.2", "up", "down Gun", "up",
            "show Bone_piece1", "show Bone_piece2", "show Bone_piece3", "show Bone_piece4", "show laser");
        Play.InOrder(output, "Bone_piece1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1",
            "Bone_piece1 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1",
            "Bone_piece2 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) order=0",
            "Bone_piece3 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=1",
            "Bone_piece4 pos=(0, 0, 0) scale=(1, 1, 1) rot=(0, 0, 0) order=0",
            "laser pos=(2.8, -0.2, 0) scale=(0, 0, 0)");
    }

    [Fact]
    public void CutterUnlocksOnlyOnceTheAntisepticIsOpaque()
    {
        // After only 1 s over (0.5, 0.5), Colour is at alpha 0.3 and the cutter stays disabled
        // once plucker2 moves away; a second hold of 3 s enables it.
        string output = Surgery("click Plucker_button", "wait 1.1", "down plucker2", "move 0.5 0.5", "wait 1", "move -3 0", "up",
            "show Colour", "show Cutter_button", "down plucker2", "move 0.5 0.5", "wait 3", "move -3 0", "up", "show Cutter_button");
        Play.InOrder(output, "Colour pos=(0.5, 0.5, 0) scale=(1, 1, 1) rot=(0, 0, 0) sprite=- alpha=0.3", "button=disabled", "button=enabled");
    }
}
