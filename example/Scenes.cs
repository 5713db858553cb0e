// The game's two scenes, built in code in place of the scene files, which are not written.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from code and keeps static references to its objects for Host and the tests.
/// The fields are set only by the build methods, so after a load they still point at the destroyed
/// objects of the old scene until that scene is built again.
/// </summary>
public static class Scenes
{
    /// <summary>The level picked in the level menu; the weapon screen fades into it.</summary>
    public static int Level = 1;
    public const int LastLevel = 14;

    public static GameObject Canvas, PrimaryPanel, SecondaryPanel, LockText;
    public static Button_Which_Show_Weapon_OneByOne Primary, Secondary;

    public static GameObject Player, Bar, ObjectivePanel, HackEntry, HostageEntry, HackPoint, SystemOff,
        Group, Hostage, HealingPoint, Arrow, LevelCompletePanel;

    public static void Register()
    {
        // LoadScene looks names up in this table, so Register must run before the first load;
        // calling it again just replaces the same entries.
        SceneManager.scenes["WeaponSelection"] = WeaponSelection;
        for (int n = 1; n <= LastLevel; n++)
        {
            // A copy per pass: the lambdas would otherwise share the loop variable n, which ends
            // at 15, and every level would build as Level15.
            int level = n;
            SceneManager.scenes["Level" + n] = () => LevelScene(level);
        }
    }

    /// <summary>
    /// SetActive runs after parenting, so a child made active under an inactive parent is not
    /// awakened until the parent is.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Makes count previews and count buttons, each button with an Image that starts white. It
    /// copies the LockText field, so LockText must be made first.
    /// </summary>
    static Button_Which_Show_Weapon_OneByOne Panel(GameObject panel, string prefix, int count)
    {
        Button_Which_Show_Weapon_OneByOne b = panel.AddComponent<Button_Which_Show_Weapon_OneByOne>();
        b.Weapon = new GameObject[count];
        b.ButtonWeaponObj = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            b.Weapon[i] = Make(prefix + "Preview" + i, panel);
            b.ButtonWeaponObj[i] = Make(prefix + "Button" + i, panel);
            b.ButtonWeaponObj[i].AddComponent<Image>();
        }
        b.LockText = LockText;
        return b;
    }

    static void WeaponSelection()
    {
        // The root starts inactive so no component awakens while fields are still unset;
        // SetActive(true) at the end awakens the whole tree at once.
        GameObject root = Make("WeaponSelection", null, false);
        Canvas = Make("Canvas", root);
        // LevelName reads Scenes.Level at build time, so "menu N" sets Level before loading.
        Canvas.AddComponent<FadeCanvas>().LevelName = "Level" + Level;
        // Alpha starts at 0 and FadeCanvas adds deltaTime each frame; at 1/64 s per frame it
        // reaches 1 after 64 frames, one second.
        Canvas.AddComponent<CanvasGroup>().alpha = 0;
        LockText = Make("LockText", Canvas);
        LockText.AddComponent<Text>();
        GameObject holder = Make("PrimaryHolder", Canvas);
        PrimaryPanel = Make("PrimaryPanel", holder);
        // Only the primary panel is active at first; Host and the tests tell the panels apart by
        // whether PrimaryPanel is active in the hierarchy.
        SecondaryPanel = Make("SecondaryPanel", Canvas, false);
        // Seven primary weapons and four secondary, named Preview0 to Preview6 and SPreview0 to
        // SPreview3, with matching buttons.
        Primary = Panel(PrimaryPanel, "", 7);
        Primary.SecondaryWeapon = SecondaryPanel;
        Secondary = Panel(SecondaryPanel, "S", 4);
        CanvasPanelHandler handler = Canvas.AddComponent<CanvasPanelHandler>();
        handler.PrimaryWeapon = PrimaryPanel;
        handler.WeaponSelection = Canvas;
        GameObject sound = Make("Sound", root);
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundEffectsHelper>();
        root.SetActive(true);
    }

    static void LevelScene(int level)
    {
        GameObject root = Make("Level" + level, null, false);
        Player = Make("Player", root);
        GameObject hud = Make("HUD", root);
        // The bar starts hidden; the hack and healing points share it.
        Bar = Make("Bar", hud, false);
        Bar.AddComponent<Image>();
        hud.AddComponent<ButtonController>().PlantingBombBar = Bar;

        ObjectivePanel = Make("ObjectivePanel", hud, false);
        GameObject list = Make("List", ObjectivePanel);
        HackEntry = Make("HackEntry", list);
        Make("HackLabel", HackEntry);
        // HackDone must stay the second child and HostageDone the first, since Host reads them by
        // index.
        Make("HackDone", HackEntry, false);
        HostageEntry = Make("HostageEntry", list);
        Make("HostageDone", HostageEntry, false);

        HackPoint = Make("HackPoint", root);
        HackPoint.tag = "HackPoint";
        SystemOff = Make("SystemOff", HackPoint);
        HackSystem hack = HackPoint.AddComponent<HackSystem>();
        // With 0.5 the hack test expects the bar half full after one second of holding.
        hack.speed = 0.5f;
        hack.SystemOff = SystemOff;
        hack.Objective_Which_Is_Completed = HackEntry;
        HackPoint.AddComponent<bl_MiniMapItem>();

        // Starts inactive; the hack test shows it switched on once the hack is done.
        Group = Make("HostageGroup", root, false);
        Group.AddComponent<Animator>().enabled = false;
        Hostage = Make("Hostage", Group);
        Animation anim = Hostage.AddComponent<Animation>();
        // The two clips the hostage test expects: "mixamo.com" after G, "Lying Down" after
        // healing.
        anim.AddClip("mixamo.com", 2);
        anim.AddClip("Lying Down", 3);
        Hostage.AddComponent<InjuredHostage>().Objective_Which_Is_Completed = HostageEntry;
        Hostage.AddComponent<bl_MiniMapItem>();
        HealingPoint = Make("HealingPoint", Group);
        Make("Marker", HealingPoint);
        HealingPoint.AddComponent<Healing>().speed = 0.5f;
        HealingPoint.AddComponent<BoxCollider>();
        // Host lists the active ones among these by name.
        Player.AddComponent<PointCollision>().ObjectivePoints = new[] { HackPoint, Group };

        Arrow = Make("Arrow", hud, false);
        PainDirectionIndicator pain = hud.AddComponent<PainDirectionIndicator>();
        pain.arrow = Arrow.transform;
        pain.Player = Player.transform;

        LevelCompletePanel = Make("LevelCompletePanel", hud, false);
        GameOverAndCompleteHandler complete = hud.AddComponent<GameOverAndCompleteHandler>();
        complete.LevelCompletePanel = LevelCompletePanel;
        // The level number used in the completed flag key, e.g. Level2Completed.
        complete.Level = level;
        root.SetActive(true);
    }
}
