// The host's levels, by build index: each scene's controller and the objects that the scripts find
// by name, with the components that they use. Objects sit at the origin with unit size, but where a
// step needs another place or a hidden start. Every button sends <its name>BtnAction to the controller.
using System;
using UnityEngine;

public static class Levels
{
    static GameObject controller;

    public static void Build(int level)
    {
        switch (level)
        {
            case 0: MainMenu(); break;
            case 1: Selection(); break;
            case 2: Xray(); break;
            case 3: Checkup(); break;
            case 4: Surgery(); break;
            case 5: Final(); break;
            default: Engine.Print("no level " + level + " here"); break;
        }
    }

    /// <summary>A new object with a renderer, as every sprite has, and the given components.</summary>
    public static GameObject Make(string name, params Type[] components)
    {
        var made = new GameObject(name);
        made.AddComponent<Renderer>();
        foreach (Type type in components) made.AddComponent(type);
        return made;
    }

    static GameObject Place(this GameObject target, float x, float y, float scale = 1f)
    {
        target.transform.localPosition = new Vector3(x, y);
        target.transform.localScale = new Vector3(scale, scale, 1f);
        return target;
    }

    static GameObject Child(this GameObject parent, string name, params Type[] components)
    {
        GameObject child = Make(name, components);
        child.transform.parent = parent.transform;
        return child;
    }

    static void Controller(Type type) { controller = Make(type.Name, type); }

    static void Buttons(params string[] names)
    {
        foreach (string name in names)
        {
            var button = Make(name, typeof(tk2dSprite), typeof(tk2dButton)).GetComponent<tk2dButton>();
            button.targetObject = controller;
            button.messageName = name + "BtnAction";
        }
    }

    static void Sprites(params string[] names) { foreach (string name in names) Make(name, typeof(tk2dSprite)); }

    static void Sounds(params string[] names) { foreach (string name in names) Make(name, typeof(AudioSource)); }

    /// <summary>Both patients, hidden: the scene's script shows the one picked.</summary>
    static void HiddenPatients()
    {
        for (int i = 1; i <= 2; i++) Make("Character_" + i, typeof(tk2dSprite), typeof(tk2dSpriteAnimator)).Place(0f, 0f, 0f);
    }

    static void MainMenu()
    {
        Controller(typeof(Main_Menu));
        Make("GameManager", typeof(GameManager));
        Make("BgSoundController", typeof(BgSoundController), typeof(AudioSource)).audio.Play();
        Make("plusParticles", typeof(ParticleSystem));
        Buttons("Play_Button", "Rateus_button", "More_Button");
    }

    static void Selection()
    {
        Controller(typeof(Selection_Scene));
        Sprites("Title");
        Buttons("Character_1", "Character_2", "Previous_Button");
    }

    static void Xray()
    {
        Controller(typeof(Xray_Scene));
        Make("plusParticles", typeof(ParticleSystem));
        Sprites("Green_lights", "Xray_image");
        Make("Onmetre", typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
        HiddenPatients();
        Sounds("Audiosound", "ParticlesSound");
        Buttons("Asset_Button", "On_Button", "Next_Button", "Previous_Button");
    }

    /// <summary>The tablets go to child 1 of the picked patient.</summary>
    static void Checkup()
    {
        Controller(typeof(Checkup_Scene));
        Make("plusParticles", typeof(ParticleSystem));
        Sounds("ThermomettreSounds", "girlpainsound", "ParticlesSound");
        Make("GaugeMachine", typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
        Make("Rect", typeof(tk2dSprite)).Place(-0.9f, -0.2f);
        Make("Circle", typeof(tk2dSprite)).Place(2.85f, -1.7f);
        for (int i = 1; i <= 2; i++)
        {
            GameObject patient = Make("Character_" + i, typeof(tk2dSprite));
            patient.Child("Face", typeof(tk2dSprite)).Place(0f, 0.5f, 0.5f);
            patient.Child("Mouth", typeof(tk2dSprite)).Place(0.47f, -0.26f, 0.5f);
        }
        Make("Thermometre_1", typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(Drag)).Place(-3f, -2f);
        Make("Injection_1", typeof(tk2dSprite), typeof(tk2dSpriteAnimator)).Place(10f, -2f);
        Make("Tablets", typeof(tk2dSprite)).Place(10f, 0f);
        Buttons("Next_Button");
    }

    /// <summary>
    /// Tools wait off screen until their button brings them in. The drops: Colour and the patient
    /// (Character_1) for the antiseptic, cutter, picker, zoom and bandage; boneinplucker and wound1
    /// for the pluckers; the gun's laser (child 0, at the gun) over the bone boxes.
    /// </summary>
    static void Surgery()
    {
        Controller(typeof(Surgery_Scene));
        Make("plusParticles", typeof(ParticleSystem));
        Sounds("ParticlesSound", "CottonwetSound");
        Make("Character_1", typeof(tk2dSprite)).Place(1f, -0.5f, 3f);
        Sprites("Stiching", "Bone 12", "hand", "hand_1", "wound");
        Make("line", typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
        GameObject bone = Make("Bone", typeof(tk2dSprite));
        for (int i = 1; i <= 4; i++) bone.Child("Bone_piece" + i, typeof(tk2dSprite));
        Make("Colour", typeof(tk2dSprite)).Place(0.5f, 0.5f);
        Make("boneinplucker", typeof(tk2dSprite)).Place(1.2f, -0.9f);
        Make("wound1", typeof(tk2dSprite)).Place(1.2f, -0.9f);
        Make("plucker2", typeof(tk2dSprite)).Place(-6f, 0f);
        Make("Cutterpicker", typeof(tk2dSprite)).Place(-6f, 1.4f);
        Make("Picker", typeof(tk2dSprite), typeof(tk2dSpriteAnimator)).Place(6f, -2.3f);
        Make("Zoom_instrument", typeof(tk2dSprite)).Place(6f, -2f);
        Make("Stiching_instrument", typeof(tk2dSprite), typeof(tk2dSpriteAnimator)).Place(6f, -1f);
        Make("bandage", typeof(tk2dSprite)).Place(6f, -1.75f);
        Make("Tray_1", typeof(tk2dSprite)).Place(10f, 3f);
        Make("Tray_2", typeof(tk2dSprite)).Place(10f, 1f);
        Make("Plucker_3", typeof(tk2dSprite)).Place(10f, -2f);
        Make("Plucker_4", typeof(tk2dSprite)).Place(10f, -1f);
        Buttons("First_Aidbutton", "Plucker_button", "Cutter_button", "Plucker_1button", "Zoom_button", "Stone_removerbutton",
            "Stichiig_button", "Bandage_button", "Zoom_out", "Gun", "Next_Button", "Previous_Button");
        GameObject.Find("Gun").Place(9f, 0f).Child("laser", typeof(tk2dSprite));
    }

    static void Final()
    {
        Controller(typeof(Final_Scene));
        Make("Health_Particles", typeof(ParticleSystem));
        Make("Health_Particles1", typeof(ParticleSystem));
        HiddenPatients();
        Sounds("Goodjobsound");
        Buttons("Replay_button", "Home_button");
    }
}
