/*
 * Runs a weapon-selection screen with a primary list of seven weapons and a secondary list of
 * four, and saves the player's picks to PlayerPrefs. Start opens on the highest weapon whose
 * level-completed flag is set. Next and Previous step a shared static counter through the list.
 * Each WeaponNActive or SWeaponNActive method shows one model, tints its button green and sets the
 * unlock label. The live list is chosen on every call by whether CanvasPanelHandler's
 * PrimaryWeapon object is active in the hierarchy. SecondaryWeaponActive saves the primary pick
 * and swaps panels, then SelectButton saves the secondary pick and calls LoadLevelFunc.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// On both lists the counter position indexes Weapon and ButtonWeaponObj directly: positions 0 to 6
/// on the primary list and 0 to 3 on the secondary list.
/// </summary>
public class Button_Which_Show_Weapon_OneByOne : MonoBehaviour
{

    /// <summary>
    /// Weapon models, indexed by counter position. The primary methods switch indices 0 to 6, so
    /// the array needs at least seven entries on the primary panel. The secondary methods and
    /// LoadLevelFunc touch only 0 to 3.
    /// </summary>
    public GameObject[] Weapon;
    /// <summary>
    /// Each entry must carry an Image, because the highlight loops recolour every entry up to
    /// Length. LoadLevelFunc hides only the first four.
    /// </summary>
    public GameObject[] ButtonWeaponObj;
    public GameObject[] WeaponInHand;
    public GameObject[] WeaponIk;
    public GameObject Loading, PlayerWeaponHolder;
    /// <summary>
    /// Zero-based. Every WeaponNActive and SWeaponNActive call sets it to the same value it gives
    /// CounterForWeapon.
    /// </summary>
    public static int SelectedWeaponIndex;
    /// <summary>
    /// LockText must have a UI Text component, since its string is written through
    /// GetComponent&lt;Text&gt;().
    /// </summary>
    public GameObject LockText, SecondaryWeapon;
    /// <summary>
    /// Static, so every instance of this class reads and writes the same counter. It holds the
    /// zero-based position in whichever list is live.
    /// </summary>
    public static int CounterForWeapon = 0;




    /// <summary>
    /// Clears the shared counter before Start runs, so Start's last fallback (CounterForWeapon ==
    /// 0) can pick weapon 1 when no flag is set.
    /// </summary>
    void Awake()
    {

        LockText.gameObject.SetActive(false);
        CounterForWeapon = 0;

    }
    private void Start()
    {
        // Flags are checked from the highest unlock down, and the first one set wins and returns.
        // Example: Level8Completed is 0 and Level6Completed is 1, so the counter becomes 3 and
        // Weapon4Active runs.
        if (CanvasPanelHandler.Instance.PrimaryWeapon.gameObject.activeInHierarchy)
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a level that was
            // never played counts as not completed.
            if (PlayerPrefs.GetInt("Level13Completed") == 1)
            {
                CounterForWeapon = 6;
                SelectedWeaponIndex = 6;
                Weapon7Active();
                return;

            }
            if (PlayerPrefs.GetInt("Level11Completed") == 1)
            {
                CounterForWeapon = 5;
                SelectedWeaponIndex = 5;
                Weapon6Active();
                return;

            }
            if (PlayerPrefs.GetInt("Level8Completed") == 1)
            {
                CounterForWeapon = 4;
                SelectedWeaponIndex = 4;
                Weapon5Active();
                return;


            }

            if (PlayerPrefs.GetInt("Level6Completed") == 1)
            {
                CounterForWeapon = 3;
                SelectedWeaponIndex = 3;
                Weapon4Active();
                return;


            }
            if (PlayerPrefs.GetInt("Level4Completed") == 1)
            {
                CounterForWeapon = 2;
                SelectedWeaponIndex = 2;
                Weapon3Active();
                return;
            }

            if (PlayerPrefs.GetInt("Level2Completed") == 1)
            {
                CounterForWeapon = 1;
                SelectedWeaponIndex = 1;
                Weapon2Active();
                return;

            }
            // Reached only when none of the six flags above is set. It depends on Awake having
            // zeroed the counter.
            if (CounterForWeapon == 0)
            {
                SelectedWeaponIndex = 0;
                Weapon1Active();
            }
        }
        else
        {
            // The secondary list uses its own flags: Level3Completed, Level6Completed and
            // Level9Completed open positions 1, 2 and 3.
            if (PlayerPrefs.GetInt("Level9Completed") == 1)
            {
                CounterForWeapon = 3;
                SelectedWeaponIndex = 3;
                SWeapon4Active();
                return;


            }
            if (PlayerPrefs.GetInt("Level6Completed") == 1)
            {
                CounterForWeapon = 2;
                SelectedWeaponIndex = 2;
                SWeapon3Active();
                return;
            }

            if (PlayerPrefs.GetInt("Level3Completed") == 1)
            {
                CounterForWeapon = 1;
                SelectedWeaponIndex = 1;
                SWeapon2Active();
                return;

            }
            if (CounterForWeapon == 0)
            {
                SelectedWeaponIndex = 0;
                SWeapon1Active();
            }
        }

    }
    /// <summary>
    /// Confirms the primary pick. It saves CounterForWeapon + 1 (one-based) under
    /// "WeaponSelectedIndex", but only when that weapon's unlock flag is set; position 0 needs no
    /// flag. Example: counter 4 with Level8Completed = 1 saves 5. With the flag unset, only the
    /// click sound plays and the panel stays put.
    /// </summary>
    public void SecondaryWeaponActive()
    {
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();
        if(CounterForWeapon == 0)
        {
            PlayerPrefs.SetInt("WeaponSelectedIndex", 1);
            // Shows the SecondaryWeapon object and hides the parent of this object. The primary
            // panel is left off-screen while CounterForWeapon keeps its current value.
            SecondaryWeapon.gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);

        }else if (CounterForWeapon == 1)
        {
            if(PlayerPrefs.GetInt("Level2Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 2);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }
        }
        else if (CounterForWeapon == 2)
        {
            if (PlayerPrefs.GetInt("Level4Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 3);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }
        }
        else if (CounterForWeapon == 3)
        {
            if (PlayerPrefs.GetInt("Level6Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 4);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }

        }
        else if (CounterForWeapon == 4)
        {
            if (PlayerPrefs.GetInt("Level8Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 5);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }

        }
        else if (CounterForWeapon == 5)
        {
            if (PlayerPrefs.GetInt("Level11Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 6);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }
        }
        else if (CounterForWeapon == 6)
        {
            if (PlayerPrefs.GetInt("Level13Completed") == 1)
            {
                PlayerPrefs.SetInt("WeaponSelectedIndex", 7);
                SecondaryWeapon.gameObject.SetActive(true);
                transform.parent.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Confirms the secondary pick the same way. It saves CounterForWeapon + 1 under
    /// "SWeaponSelectedIndex" when the flag for that position is set, then calls LoadLevelFunc.
    /// Example: counter 2 with Level6Completed = 1 saves 3. A locked position, or a counter above
    /// 3, does nothing beyond the sound.
    /// </summary>
    public void SelectButton()
    {
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        if(CounterForWeapon == 0)
        {
            PlayerPrefs.SetInt("SWeaponSelectedIndex", 1);
            LoadLevelFunc();
        }
        else if (CounterForWeapon == 1)
        {
            if (PlayerPrefs.GetInt("Level3Completed") == 1)
            {
                PlayerPrefs.SetInt("SWeaponSelectedIndex", 2);
                LoadLevelFunc();
            }
        }
        else if (CounterForWeapon == 2)
        {
            if (PlayerPrefs.GetInt("Level6Completed") == 1)
            {
                PlayerPrefs.SetInt("SWeaponSelectedIndex", 3);
                LoadLevelFunc();
            }
        }
        else if (CounterForWeapon == 3)
        {
            if (PlayerPrefs.GetInt("Level9Completed") == 1)
            {
                PlayerPrefs.SetInt("SWeaponSelectedIndex", 4);
                LoadLevelFunc();
            }

        }
    }

    public void NextButton()
    {


        // Clears WeaponInfo's static Up and Down flags before every switch. PreviousButton does
        // the same.
        WeaponInfo.Up = false;
        WeaponInfo.Down = false;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        if (CanvasPanelHandler.Instance.PrimaryWeapon.gameObject.activeInHierarchy)
        {

            // Wraps forward: 6 goes to 0, and any other value goes up by one. Example: 3 becomes
            // 4, which shows Weapon5Active.
            if (CounterForWeapon < 6)
            {
                CounterForWeapon++;
            }
            else
            {
                CounterForWeapon = 0;
            }
            //Weapon 1
            if (CounterForWeapon == 0)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 0;
                // The first weapon has no unlock level, so the label stays hidden for position 0.
                Weapon1Active();
                LockText.gameObject.SetActive(false);
            }
            // Weapon 2
            else if (CounterForWeapon == 1)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 1;
                // WeaponNActive already sets the lock label. The check below applies the same rule.
                Weapon2Active();
                if (PlayerPrefs.GetInt("Level2Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    // The label names the level after the flag that unlocks the weapon:
                    // Level2Completed maps to "UNLOCK AT LEVEL 3". The same offset holds on every
                    // branch.
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 3";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 3
            else if (CounterForWeapon == 2)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 2;
                Weapon3Active();

                if (PlayerPrefs.GetInt("Level4Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 5";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 4
            else if (CounterForWeapon == 3)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 3;
                Weapon4Active();
                if (PlayerPrefs.GetInt("Level6Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 7";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 5
            else if (CounterForWeapon == 4)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 4;
                Weapon5Active();
                if (PlayerPrefs.GetInt("Level8Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 9";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 6
            else if (CounterForWeapon == 5)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 5;
                Weapon6Active();
                if (PlayerPrefs.GetInt("Level11Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 12";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 7
            else if (CounterForWeapon == 6)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 6;
                Weapon7Active();
                if (PlayerPrefs.GetInt("Level13Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 14";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
        }

        //Second Weapon
        else
        {

            // The secondary list has only four positions, so it wraps at 3 instead of 6.
            if (CounterForWeapon < 3)
            {
                CounterForWeapon++;
            }
            else
            {
                CounterForWeapon = 0;
            }
            //Weapon 1
            if (CounterForWeapon == 0)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 0;
                SWeapon1Active();
                LockText.gameObject.SetActive(false);
            }
            // Weapon 2
            else if (CounterForWeapon == 1)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 1;
                SWeapon2Active();
                if (PlayerPrefs.GetInt("Level3Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);
                    // Secondary position 1 needs Level3Completed, not Level2Completed as on the
                    // primary list, so the text names level 4.
                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 4";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 3
            else if (CounterForWeapon == 2)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 2;
                SWeapon3Active();

                if (PlayerPrefs.GetInt("Level6Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);

                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 7";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
            //Weapon 4
            else if (CounterForWeapon == 3)
            {
                LockText.gameObject.SetActive(false);
                SelectedWeaponIndex = 3;
                SWeapon4Active();
                if (PlayerPrefs.GetInt("Level9Completed") != 1)
                {

                    LockText.gameObject.SetActive(true);

                    LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 10";

                }
                else
                {
                    LockText.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Moves to the previous weapon and wraps at the start. On the primary panel 0 goes to 6, and
    /// on the secondary panel 0 goes to 3. As in NextButton, the lock label comes from
    /// the WeaponNActive methods.
    /// </summary>
    public void PreviousButton()
    {
        WeaponInfo.Up = false;
        WeaponInfo.Down = false;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();
        if (CanvasPanelHandler.Instance.PrimaryWeapon.gameObject.activeInHierarchy)
        {
            if (CounterForWeapon > 0)
            {
                CounterForWeapon--;

            }
            else
            {
                CounterForWeapon = 6;
            }

            // SelectedWeaponIndex is not set here directly. Each called method sets it along with
            // the counter.
            if (CounterForWeapon == 0)
            {
                Weapon1Active();

            }
            else if (CounterForWeapon == 1)
            {
                Weapon2Active();
            }
            else if (CounterForWeapon == 2)
            {
                Weapon3Active();
            }
            else if (CounterForWeapon == 3)
            {
                Weapon4Active();
            }
            else if (CounterForWeapon == 4)
            {
                Weapon5Active();
            }
            else if (CounterForWeapon == 5)
            {
                Weapon6Active();
            }
            else if (CounterForWeapon == 6)
            {
                Weapon7Active();
            }
        }
        else
        {
            // Same wrap rule as the primary branch, bounded by the four secondary positions.
            if (CounterForWeapon > 0)
            {
                CounterForWeapon--;

            }
            else
            {
                CounterForWeapon = 3;
            }

            if (CounterForWeapon == 0)
            {
                SWeapon1Active();

            }
            else if (CounterForWeapon == 1)
            {
                SWeapon2Active();
            }
            else if (CounterForWeapon == 2)
            {
                SWeapon3Active();
            }
            else if (CounterForWeapon == 3)
            {
                SWeapon4Active();
            }
        }
    }



    /// <summary>
    /// Hides the first four models and buttons, the size of the secondary list, then raises
    /// StartFadeIn on the FadeCanvas attached to CanvasPanelHandler's WeaponSelection. That object
    /// must carry a FadeCanvas, or GetComponent yields null here.
    /// </summary>
    void LoadLevelFunc()
    {
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);

        ButtonWeaponObj[0].gameObject.SetActive(false);
        ButtonWeaponObj[1].gameObject.SetActive(false);
        ButtonWeaponObj[2].gameObject.SetActive(false);
        ButtonWeaponObj[3].gameObject.SetActive(false);
        // The fade itself is left to FadeCanvas, which is expected to react to this flag.
        CanvasPanelHandler.Instance.WeaponSelection.GetComponent<FadeCanvas>().StartFadeIn = true;


    }

    /// <summary>
    /// Every selector follows the same steps: set the label, set the shared index and counter, play
    /// the click, recolour the buttons, then show one model and hide the rest. Weapon 1 has no
    /// unlock level, so its label is only hidden.
    /// </summary>
    public void Weapon1Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 0;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 0;

        Weapon[0].gameObject.transform.gameObject.SetActive(true);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);

        // Loops over every button so the previous highlight is cleared. Only the button at this
        // weapon's position turns green.
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 0)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
    }

    /// <summary>
    /// The lock check here only drives the label. The model is still shown and the counter still
    /// moves, so a locked weapon can be browsed, and the flag is enforced later in
    /// SecondaryWeaponActive.
    /// </summary>
    public void Weapon2Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 1;
        if (PlayerPrefs.GetInt("Level2Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 3";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 1;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 1)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        // Only one index is set true, so the order of these calls does not change the result.
        Weapon[1].gameObject.transform.gameObject.SetActive(true);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs Level4Completed, and the label reads level 5. Both branches set the label's active
    /// state, so it needs no reset beforehand.
    /// </summary>
    public void Weapon3Active()
    {
        
        SelectedWeaponIndex = 2;
        if (PlayerPrefs.GetInt("Level4Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 5";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 2;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 2)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }

        Weapon[2].gameObject.transform.gameObject.SetActive(true);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs Level6Completed, and the label reads level 7.
    /// </summary>
    public void Weapon4Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 3;
        if (PlayerPrefs.GetInt("Level6Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 7";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 3;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 3)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[3].gameObject.transform.gameObject.SetActive(true);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);

    }

    /// <summary>
    /// Needs Level8Completed, and the label reads level 9.
    /// </summary>
    public void Weapon5Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 4;
        if (PlayerPrefs.GetInt("Level8Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 9";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 4;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 4)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[4].gameObject.transform.gameObject.SetActive(true);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);

    }

    /// <summary>
    /// Needs Level11Completed, and the label reads level 12.
    /// </summary>
    public void Weapon6Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 5;
        if (PlayerPrefs.GetInt("Level11Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 12";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 5;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 5)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[5].gameObject.transform.gameObject.SetActive(true);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
        Weapon[6].gameObject.transform.gameObject.SetActive(false);

    }

    /// <summary>
    /// Needs Level13Completed, and the label reads level 14. Position 6 is the top of the primary
    /// list, where NextButton wraps back to 0.
    /// </summary>
    public void Weapon7Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 6;
        if (PlayerPrefs.GetInt("Level13Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 14";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 6;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 6)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[6].gameObject.transform.gameObject.SetActive(true);
        Weapon[5].gameObject.transform.gameObject.SetActive(false);
        Weapon[4].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);

    }

    /// <summary>
    /// Secondary variant. It switches only Weapon[0] to Weapon[3], so entries 4 to 6 keep whatever
    /// active state they already had.
    /// </summary>
    public void SWeapon1Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 0;
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 0;

        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 0)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }

        Weapon[0].gameObject.transform.gameObject.SetActive(true);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs Level3Completed, and the label reads level 4.
    /// </summary>
    public void SWeapon2Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 1;

        if (PlayerPrefs.GetInt("Level3Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 4";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 1;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 1)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(true);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs Level6Completed, and the label reads level 7, the same flag as primary position 3.
    /// </summary>
    public void SWeapon3Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 2;

        if (PlayerPrefs.GetInt("Level6Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 7";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 2;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 2)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }

        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(true);
        Weapon[3].gameObject.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs Level9Completed, and the label reads level 10. Position 3 is the top of the secondary
    /// list.
    /// </summary>
    public void SWeapon4Active()
    {
        LockText.gameObject.SetActive(false);
        SelectedWeaponIndex = 3;

        if (PlayerPrefs.GetInt("Level9Completed") != 1)
        {

            LockText.gameObject.SetActive(true);

            LockText.GetComponent<Text>().text = "UNLOCK AT LEVEL 10";

        }
        else
        {
            LockText.gameObject.SetActive(false);
        }
        SoundEffectsHelper.Instance.ButtonClickSoundEffect();

        CounterForWeapon = 3;
        for (int i = 0; i < ButtonWeaponObj.Length; i++)
        {
            if (i == 3)
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.green;
            }
            else
            {
                ButtonWeaponObj[i].GetComponent<Image>().color = Color.white;
            }


        }
        Weapon[0].gameObject.transform.gameObject.SetActive(false);
        Weapon[1].gameObject.transform.gameObject.SetActive(false);
        Weapon[2].gameObject.transform.gameObject.SetActive(false);
        Weapon[3].gameObject.transform.gameObject.SetActive(true);

    }


}
