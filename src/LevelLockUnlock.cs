/*
 * Enables level-select buttons from saved progress when the scene starts. Start reads 27
 * PlayerPrefs integers, one for each of three groups (assault, sniper, breach) numbered 1 to 9,
 * and sets the matching button's interactable flag when the stored value is exactly 1. The checks
 * only ever enable buttons, never disable them, so a locked level keeps whatever interactable
 * state the scene gave it.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelLockUnlock : MonoBehaviour
{
    /// <summary>
    /// Button holders for the keys levelassault1 to levelassault9, matched by number, so as3 goes
    /// with levelassault3. Each must be assigned and carry a Button component, or the call on it
    /// fails and Start stops before the remaining checks run.
    /// </summary>
    public GameObject as1, as2, as3,as4,as5,as6,as7,as8,as9;
    /// <summary>
    /// Paired by number with levelsniper1 to levelsniper9, under the same Button requirement.
    /// </summary>
    public GameObject ss1, ss2, ss3,ss4,ss5,ss6,ss7,ss8,ss9;
    /// <summary>
    /// Paired by number with levelbreach1 to levelbreach9, under the same Button requirement.
    /// </summary>
    public GameObject bs1,bs2,bs3,bs4,bs5, bs6,bs7,bs8,bs9;
    void Start()
    {
        print("level to unlcok "+PlayerPrefs.GetInt("levelassault1"));
        // An unsaved key reads as 0 and other values such as 2 fail the test, so only 1 enables.
        // For example, levelassault4 = 1 enables as4, while an unset levelassault4 leaves it
        // unchanged.
        if (PlayerPrefs.GetInt("levelassault1") == 1) {
            as1.GetComponent<Button> ().interactable = true; 
        }
        if (PlayerPrefs.GetInt("levelassault2") == 1)
        { as2.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault3") == 1)
        { as3.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault4") == 1)
        { as4.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault5") == 1)
        { as5.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault6") == 1)
        { as6.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault7") == 1)
        { as7.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault8") == 1)
        { as8.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelassault9") == 1)
        { as9.GetComponent<Button>().interactable = true; }


        // The sniper checks follow the same rule as the assault checks.
        if (PlayerPrefs.GetInt("levelsniper1") == 1)
        {
            ss1.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("levelsniper2") == 1)
        { ss2.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper3") == 1)
        { ss3.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper4") == 1)
        { ss4.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper5") == 1)
        { ss5.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper6") == 1)
        { ss6.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper7") == 1)
        { ss7.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper8") == 1)
        { ss8.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelsniper9") == 1)
        { ss9.GetComponent<Button>().interactable = true; }

        // The breach checks follow the same rule, and the first one also logs when it matches.
        if (PlayerPrefs.GetInt("levelbreach1") == 1)
        {
            bs1.GetComponent<Button>().interactable = true;
            print("breach");
        }
        if (PlayerPrefs.GetInt("levelbreach2") == 1)
        { bs2.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach3") == 1)
        { bs3.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach4") == 1)
        { bs4.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach5") == 1)
        { bs5.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach6") == 1)
        { bs6.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach7") == 1)
        { bs7.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach8") == 1)
        { bs8.GetComponent<Button>().interactable = true; }
        if (PlayerPrefs.GetInt("levelbreach9") == 1)
        { bs9.GetComponent<Button>().interactable = true; }
    }
    void Update()
    {
    }
}
