// Plays the user's input on the scenes: one command a line, then what the screen now shows.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Returned in place of a screen when a command is unknown, belongs to the scene not loaded, is
    /// out of range or has a missing or unreadable argument; the host test compares against it
    /// exactly.
    /// </summary>
    public const string Usage = "commands: menu N | next | prev | pick K | confirm | level N | hold hack S | hold heal S | key G | hit X Z | turn DEG | wait S";

    /// <summary>
    /// Invariant culture makes "0.5" parse the same on every machine; a word that is not a number
    /// throws FormatException, which Run turns into the usage text.
    /// </summary>
    static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>Runs one command and returns what the screen shows after it.</summary>
    public static string Run(string line)
    {
        // Runs of spaces give no empty words, so "wait  2" works; an empty line gives an empty
        // array, which Command sends to its default case.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // A missing word (w[1] on a one-word line) throws IndexOutOfRangeException and a bad
            // number FormatException; like a false from Command, both print the usage and no
            // screen.
            if (!Command(w)) return Usage;
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            return Usage;
        }
        return Screen();
    }

    /// <summary>
    /// Picks the case from the first word, guarded by which scene is live, makes the game call,
    /// then plays frames so Awake, Start and Update react before Screen reads the objects. A
    /// command meant for the scene that is not loaded falls to default and returns false.
    /// </summary>
    static bool Command(string[] w)
    {
        // The Scenes fields keep pointing at objects of a scene that was torn down; the bool
        // conversion is false for destroyed objects, so these flags follow the scene now loaded.
        bool weapons = Scenes.Canvas, level = Scenes.Player;
        // The short-circuit keeps PrimaryPanel from being read when the weapon screen is gone.
        Button_Which_Show_Weapon_OneByOne panel = weapons && Scenes.PrimaryPanel.activeInHierarchy ? Scenes.Primary : Scenes.Secondary;
        // Left as null and 0, Run still plays one frame, so a scene just loaded gets its Awake and
        // Start before the screen is read.
        Action frame = null;
        float seconds = 0;
        switch (w.Length > 0 ? w[0] : "")
        {
            case "menu":
            case "level":
                int n = int.Parse(w[1]);
                // Range 1 to LastLevel (14). "menu N" also stores N for the weapon screen's fade
                // and resets timeScale, which the level-complete test shows left at 0; at 0
                // deltaTime is 0 and the fade could not advance. "level N" skips both.
                if (n < 1 || n > Scenes.LastLevel) return false;
                if (w[0] == "menu")
                {
                    Time.timeScale = 1;
                    Scenes.Level = n;
                }
                SceneManager.LoadScene(w[0] == "menu" ? "WeaponSelection" : "Level" + n);
                break;
            case "next" when weapons: panel.NextButton(); break;
            case "prev" when weapons: panel.PreviousButton(); break;
            case "pick" when weapons:
                int k = int.Parse(w[1]);
                if (k < 1 || k > panel.Weapon.Length) return false;
                // Calls by name: "pick 3" gives Weapon3Active on the primary panel and
                // SWeapon3Active on the secondary; K is bounded by the panel's preview count, 7 or
                // 4.
                panel.GetType().GetMethod((panel == Scenes.Primary ? "Weapon" : "SWeapon") + k + "Active").Invoke(panel, null);
                break;
            case "confirm" when weapons:
                // Confirming the primary asks for the secondary panel; confirming the secondary
                // selects, which the tests show starts the fade.
                if (panel == Scenes.Primary) panel.SecondaryWeaponActive(); else panel.SelectButton();
                break;
            case "hold" when level && w[1] == "hack":
                seconds = Num(w[2]);
                // Called after each frame's Updates for S seconds; ?. skips the call once the
                // HackSystem component is gone, which the hack test shows happens after
                // completion.
                frame = () => Scenes.HackPoint.GetComponent<HackSystem>()?.Hacking();
                break;
            case "hold" when level && w[1] == "heal":
                seconds = Num(w[2]);
                // Group starts inactive and the hack test shows it switched on when the hack
                // completes, so holding heal before that does nothing.
                frame = () => { if (Scenes.Group.activeInHierarchy) Scenes.HealingPoint.GetComponent<Healing>().HealingProcess(); };
                break;
            case "key" when w[1] == "G":
                // Works in either scene; the key counts as down only during the single frame
                // played below, then Frame clears it.
                Input.Press(KeyCode.G);
                break;
            case "hit" when level:
                // A new root object, so the next scene load destroys it with the rest. With the
                // player at yaw 0, "hit -10 0" is expected to give arrow z 90.
                GameObject enemy = new GameObject("Enemy");
                enemy.transform.localPosition = new Vector3(Num(w[1]), 0, Num(w[2]));
                PainDirectionIndicator.Instance.PointArrow(enemy);
                break;
            case "turn" when level:
                Scenes.Player.transform.localEulerAngles = new Vector3(0, Num(w[1]), 0);
                break;
            case "wait":
                seconds = Num(w[1]);
                break;
            default:
                return false;
        }
        // Frames are seconds over 1/64, rounded, at least one: "wait 2" plays 128 frames.
        PlayerLoop.Run(seconds, frame);
        return true;
    }

    /// <summary>
    /// Indices of the items active in the hierarchy that pass test, joined by commas: only preview
    /// 6 shown gives "6"; no match gives "none".
    /// </summary>
    static string Which(GameObject[] items, Func<GameObject, bool> test)
    {
        string list = string.Join(",", Enumerable.Range(0, items.Length).Where(i => items[i].activeInHierarchy && test(items[i])));
        return list == "" ? "none" : list;
    }

    /// <summary>
    /// Reports the weapon screen if its canvas is live, else the level if its player is live; with
    /// neither, as before any menu or level command, it returns an empty string.
    /// </summary>
    static string Screen()
    {
        StringBuilder s = new StringBuilder();
        if (Scenes.Canvas)
        {
            bool primary = Scenes.PrimaryPanel.activeInHierarchy;
            Button_Which_Show_Weapon_OneByOne p = primary ? Scenes.Primary : Scenes.Secondary;
            // A button counts as green when its Image color has red 0: Color.green is (0,1,0),
            // while buttons start white (1,1,1).
            s.AppendLine((primary ? "primary" : "secondary") + " panel; preview " + Which(p.Weapon, o => true)
                + "; green button " + Which(p.ButtonWeaponObj, o => o.GetComponent<Image>().color.r == 0));
            if (Scenes.LockText.activeInHierarchy) s.AppendLine("lock: " + Scenes.LockText.GetComponent<Text>().text);
            // Unset keys read 0, so 0 is shown until a choice is saved.
            s.AppendLine("WeaponSelectedIndex " + PlayerPrefs.GetInt("WeaponSelectedIndex") + ", SWeaponSelectedIndex " + PlayerPrefs.GetInt("SWeaponSelectedIndex")
                + "; fade alpha " + Scenes.Canvas.GetComponent<CanvasGroup>().alpha.ToString("0.##", CultureInfo.InvariantCulture));
        }
        else if (Scenes.Player)
        {
            Image bar = Scenes.Bar.GetComponent<Image>();
            s.AppendLine("bar " + (Scenes.Bar.activeSelf ? "shown, fill " + bar.fillAmount.ToString("0.##", CultureInfo.InvariantCulture) : "hidden"));
            // Child 1 of HackEntry and child 0 of HostageEntry are the HackDone and HostageDone
            // marks Scenes creates in that order; reordering those Make calls shifts these
            // indices. The minimap count uses the bool conversion, so a removed item counts 0: 2
            // at start, 0 once both are gone.
            s.AppendLine("objectives " + (Scenes.ObjectivePanel.activeSelf ? "shown" : "hidden")
                + (Scenes.HackEntry.transform.GetChild(1).gameObject.activeSelf ? ", hack done" : "")
                + (Scenes.HostageEntry.transform.GetChild(0).gameObject.activeSelf ? ", hostage done" : "")
                + "; active points: " + string.Join(",", Scenes.Player.GetComponent<PointCollision>().ObjectivePoints.Where(o => o.activeSelf).Select(o => o.name))
                + "; minimap items " + new UnityEngine.Object[] { Scenes.HackPoint.GetComponent<bl_MiniMapItem>(), Scenes.Hostage.GetComponent<bl_MiniMapItem>() }.Count(o => o));
            Animation anim = Scenes.Hostage.GetComponent<Animation>();
            // clip is null until something plays; the speed shown is that of the clip played last,
            // e.g. -1 for "Lying Down" after healing.
            s.AppendLine("hostage clip " + (anim.clip ?? "none") + (anim.clip != null ? " speed " + anim[anim.clip].speed : "")
                + "; group Animator " + (Scenes.Group.GetComponent<Animator>().enabled ? "on" : "off"));
            s.AppendLine("level complete " + (Scenes.LevelCompletePanel.activeSelf ? "shown" : "hidden")
                + "; Level" + GameOverAndCompleteHandler.Instance.Level + "Completed " + PlayerPrefs.GetInt("Level" + GameOverAndCompleteHandler.Instance.Level + "Completed")
                + "; timeScale " + Time.timeScale);
            s.AppendLine("arrow " + (Scenes.Arrow.activeSelf ? "shown, z " + Scenes.Arrow.transform.localEulerAngles.z.ToString("0.#", CultureInfo.InvariantCulture) : "hidden"));
        }
        // TrimEnd drops the newline the last AppendLine adds.
        return s.ToString().TrimEnd();
    }
}
