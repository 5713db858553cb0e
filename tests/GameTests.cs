/*
 * Builds scenes through Scenes and drives them with PlayerLoop, asserting on the Scenes fields,
 * PlayerPrefs and Time. Load resets the static state a test can leave behind (scene table, saved
 * prefs, timeScale, Scenes.Level) and builds a scene; the assembly attribute turns off parallel
 * runs because every test shares that static state. Each test calls a game method, plays frames
 * with PlayerLoop.Run, whose time at 1/64 s per frame sets how far progress has gone, and checks
 * what changed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// completedLevels sets the LevelNCompleted flags, the ones the weapon screen reads.
    /// </summary>
    static void Load(string scene, params int[] completedLevels)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        foreach (int level in completedLevels) PlayerPrefs.SetInt("Level" + level + "Completed", 1);
        Time.timeScale = 1;
        // Level 2, so a finished fade is expected to lead to Level2.
        Scenes.Level = 2;
        SceneManager.LoadScene(scene);
        // One frame, so Start and the first Update run before any assert.
        PlayerLoop.Run(0);
    }

    /// <summary>
    /// null when the label is hidden, so Assert.Null means no lock shown.
    /// </summary>
    static string Lock => Scenes.LockText.activeSelf ? Scenes.LockText.GetComponent<Text>().text : null;

    /// <summary>
    /// Index of the first active item, -1 when all are hidden.
    /// </summary>
    static int Shown(GameObject[] items) => System.Array.FindIndex(items, o => o.activeSelf);

    static float Fill => Scenes.Bar.GetComponent<Image>().fillAmount;

    [Fact]
    public void WeaponScreenOpensOnTheBestWeaponEarned()
    {
        // With levels 8 and 13 done, the screen is expected to open on preview 6 with button 6
        // green.
        Load("WeaponSelection", 8, 13);
        Assert.Equal(6, Shown(Scenes.Primary.Weapon));
        Assert.Equal(Color.green, Scenes.Primary.ButtonWeaponObj[6].GetComponent<Image>().color);
        Assert.Equal(Color.white, Scenes.Primary.ButtonWeaponObj[4].GetComponent<Image>().color);
        Assert.Null(Lock);

        Load("WeaponSelection");
        Assert.Equal(0, Shown(Scenes.Primary.Weapon));
    }

    [Fact]
    public void NextAndPreviousWrapAndShowTheLockLabel()
    {
        Load("WeaponSelection");
        // Previous from preview 0 wraps to 6, the last of 7.
        Scenes.Primary.PreviousButton();
        Assert.Equal(6, Shown(Scenes.Primary.Weapon));
        Assert.Equal("UNLOCK AT LEVEL 14", Lock);
        Scenes.Primary.NextButton();
        Assert.Equal(0, Shown(Scenes.Primary.Weapon));
        Assert.Null(Lock);

        Scenes.Primary.SecondaryWeaponActive();
        // One frame so behaviours on the newly shown secondary panel get Start.
        PlayerLoop.Run(0);
        Scenes.Secondary.PreviousButton();
        Assert.Equal(3, Shown(Scenes.Secondary.Weapon));
        Scenes.Secondary.NextButton();
        Assert.Equal(0, Shown(Scenes.Secondary.Weapon));
    }

    [Fact]
    public void NextAndPreviousOntoTheSameWeaponShowTheSameLabel()
    {
        // Reaches each preview k twice, by Next from k-1 and by Previous from k+1, setting the
        // static counter directly; with 7 previews and k 0 it starts from 6 and from 1. Both
        // arrivals must show the same lock label.
        void Compare(Button_Which_Show_Weapon_OneByOne panel)
        {
            int count = panel.Weapon.Length;
            for (int k = 0; k < count; k++)
            {
                Button_Which_Show_Weapon_OneByOne.CounterForWeapon = (k + count - 1) % count;
                panel.NextButton();
                string next = Lock;
                Button_Which_Show_Weapon_OneByOne.CounterForWeapon = (k + 1) % count;
                panel.PreviousButton();
                Assert.Equal(next, Lock);
            }
        }
        // Runs for every count of completed levels from none to all 14.
        for (int levels = 0; levels <= Scenes.LastLevel; levels++)
        {
            Load("WeaponSelection", Enumerable.Range(1, levels).ToArray());
            Compare(Scenes.Primary);
            Scenes.Primary.Weapon1Active();
            Scenes.Primary.SecondaryWeaponActive();
            PlayerLoop.Run(0);
            Compare(Scenes.Secondary);
        }
    }

    [Fact]
    public void ConfirmingThePrimarySavesItAndOpensTheSecondaryOnItsBestWeapon()
    {
        Load("WeaponSelection", 2, 6);
        Scenes.Primary.Weapon5Active();
        Scenes.Primary.SecondaryWeaponActive();
        // With levels 2 and 6, weapon 5 is refused: nothing is saved and the primary panel stays.
        Assert.Equal(0, PlayerPrefs.GetInt("WeaponSelectedIndex"));
        Assert.True(Scenes.PrimaryPanel.activeInHierarchy);

        Scenes.Primary.Weapon4Active();
        Scenes.Primary.SecondaryWeaponActive();
        PlayerLoop.Run(0);
        Assert.Equal(4, PlayerPrefs.GetInt("WeaponSelectedIndex"));
        Assert.False(Scenes.PrimaryPanel.activeInHierarchy);
        Assert.Equal(2, Shown(Scenes.Secondary.Weapon));
    }

    [Fact]
    public void ConfirmingTheSecondaryFadesIntoTheLevel()
    {
        Load("WeaponSelection");
        Scenes.Primary.SecondaryWeaponActive();
        PlayerLoop.Run(0);
        Scenes.Secondary.SWeapon2Active();
        Scenes.Secondary.SelectButton();
        Assert.Equal(0, PlayerPrefs.GetInt("SWeaponSelectedIndex"));

        Scenes.Secondary.SWeapon1Active();
        Scenes.Secondary.SelectButton();
        Assert.Equal(1, PlayerPrefs.GetInt("SWeaponSelectedIndex"));
        // -1: every secondary preview is hidden once the choice is made.
        Assert.Equal(-1, Shown(Scenes.Secondary.Weapon));
        // 32 frames of 1/64 s bring alpha to about 0.5.
        PlayerLoop.Run(0.5f);
        Assert.InRange(Scenes.Canvas.GetComponent<CanvasGroup>().alpha, 0.4f, 0.6f);
        // 0.6 s more takes alpha past 1, so Level2 loads and the destroyed canvas converts to
        // false.
        PlayerLoop.Run(0.6f);
        Assert.False(Scenes.Canvas);
        Assert.Equal(2, GameOverAndCompleteHandler.Instance.Level);
    }

    [Fact]
    public void HoldingTheHackPointCompletesTheHack()
    {
        Load("Level2");
        HackSystem hack = Scenes.HackPoint.GetComponent<HackSystem>();
        // 64 frames of holding at speed 0.5 fill the bar to 0.5; the next second completes the
        // hack.
        PlayerLoop.Run(1, hack.Hacking);
        Assert.Equal(0.5f, Fill);
        PlayerLoop.Run(1, hack.Hacking);
        Assert.False(Scenes.Bar.activeSelf);
        Assert.Equal(0, Fill);
        Assert.False(Scenes.SystemOff.activeSelf);
        Assert.Null(Scenes.HackPoint.GetComponent<bl_MiniMapItem>());
        Assert.True(Scenes.ObjectivePanel.activeSelf);
        Assert.True(Scenes.HackEntry.transform.GetChild(1).gameObject.activeSelf);
        Assert.True(Scenes.Group.activeSelf);
        // The objective panel closing and the HackSystem removal come later, so two more seconds
        // are played.
        PlayerLoop.Run(2);
        Assert.False(Scenes.ObjectivePanel.activeSelf);
        Assert.Null(Scenes.HackPoint.GetComponent<HackSystem>());
    }

    [Fact]
    public void HealingTheHostageCompletesTheLevel()
    {
        Load("Level2");
        // Switched on directly, skipping the hack that would otherwise enable it.
        Scenes.Group.SetActive(true);
        PlayerLoop.Run(0);
        Animation anim = Scenes.Hostage.GetComponent<Animation>();
        // G counts as pressed only for the next frame.
        Input.Press(KeyCode.G);
        PlayerLoop.Run(0);
        Assert.Equal("mixamo.com", anim.clip);
        // Two seconds of healing are expected to play "Lying Down" backwards (speed -1) and turn
        // off the collider.
        PlayerLoop.Run(2, Scenes.HealingPoint.GetComponent<Healing>().HealingProcess);
        Assert.Equal("Lying Down", anim.clip);
        Assert.Equal(-1, anim["Lying Down"].speed);
        Assert.False(Scenes.HealingPoint.GetComponent<BoxCollider>().enabled);
        // Later steps come on a delay, so 4.2 s and then 2 s more are played.
        PlayerLoop.Run(4.2f);
        Assert.True(Scenes.Group.GetComponent<Animator>().enabled);
        Assert.Null(Scenes.Hostage.GetComponent<bl_MiniMapItem>());
        Assert.True(Scenes.HostageEntry.transform.GetChild(0).gameObject.activeSelf);
        PlayerLoop.Run(2);
        Assert.True(Scenes.LevelCompletePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level2Completed"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PainArrowPointsAtTheHitAndHides()
    {
        Load("Level2");
        GameObject enemy = new GameObject("Enemy");
        // An enemy at (10,0,0) with the player at the origin and yaw 0 lies on the player's local
        // x axis; the arrow is expected at z 270.
        enemy.transform.localPosition = new Vector3(10, 0, 0);
        PainDirectionIndicator.Instance.PointArrow(enemy);
        PlayerLoop.Run(0);
        Assert.Equal(270, Scenes.Arrow.transform.localEulerAngles.z, 3);
        // At yaw 90 the enemy's local point is (0,0,10), straight ahead, and z is expected at 180.
        Scenes.Player.transform.localEulerAngles = new Vector3(0, 90, 0);
        PlayerLoop.Run(0);
        Assert.Equal(180, Scenes.Arrow.transform.localEulerAngles.z, 3);
        // Left alone, the arrow hides within two seconds.
        PlayerLoop.Run(2);
        Assert.False(Scenes.Arrow.activeSelf);

        PainDirectionIndicator.Instance.PointArrow(enemy);
        // Cancelling is expected to keep the arrow shown past three seconds.
        PainDirectionIndicator.Instance.CancelInvokeArrow();
        PlayerLoop.Run(3);
        Assert.True(Scenes.Arrow.activeSelf);
    }

    [Fact]
    public void HoldingWellPastFullCompletesOnceAndKeepsTheBarHidden()
    {
        Load("Level2");
        // Five seconds is well past the two that complete a hack at speed 0.5.
        PlayerLoop.Run(5, Scenes.HackPoint.GetComponent<HackSystem>().Hacking);
        Assert.False(Scenes.Bar.activeSelf);
        Assert.Equal(0, Fill);

        // Holding the heal point five seconds must likewise leave the bar hidden at the end.
        PlayerLoop.Run(5, Scenes.HealingPoint.GetComponent<Healing>().HealingProcess);
        Assert.False(Scenes.Bar.activeSelf);
    }

    [Fact]
    public void HostPlaysTypedCommands()
    {
        Load("WeaponSelection");
        Assert.Equal(Host.Usage, Host.Run("jump"));
        // "menu 3" reloads the weapon screen with Level 3; the two confirms pass the primary and
        // then the secondary panel.
        Host.Run("menu 3");
        Host.Run("confirm");
        string screen = Host.Run("confirm");
        Assert.Contains("SWeaponSelectedIndex 1", screen);
        // Two seconds, 128 frames, finish the one-second fade, so Level3 is loaded.
        Host.Run("wait 2");
        Assert.Equal(3, GameOverAndCompleteHandler.Instance.Level);
        // An enemy at x -10 gives z 90, the mirror of the 270 in the arrow test.
        Assert.Contains("arrow shown, z 90", Host.Run("hit -10 0"));
    }
}
