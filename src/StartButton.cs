/*
 * Starts a game round from a menu button click, or sends every fourth accepted click to the Demo
 * scene instead. When GameManager allows play, the click bumps a static play counter. On a normal
 * round it zeroes the score, timer and bunker counters that GameManager holds in static fields,
 * swaps the background texture for a loading image, disables the listed GUI elements, hides the
 * cursor and loads the level named by GameManager.whichLevel. All state passes through
 * GameManager's static fields, so their reset has to finish before the level load.
 */
using UnityEngine;
using Boo.Lang.Runtime;


#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class StartButton : MonoBehaviour
{
    private bool loading = false;
    /// <summary>
    /// Image swapped onto the background while the next level loads.
    /// </summary>
    public Texture2D loadingText;
    public GameObject GUIBackground = default(GameObject);
    /// <summary>
    /// Each of these must be assigned and carry a GUI element, since a click dereferences every one
    /// of them and an unassigned slot throws before the level load is reached.
    /// </summary>
    public GameObject GUIElement1 = default(GameObject);
    public GameObject GUIElement2 = default(GameObject);
    public GameObject GUIElement3 = default(GameObject);
    public GameObject GUIElement5 = default(GameObject);
    public GameObject GUIElement6 = default(GameObject);
    public GameObject GUIElement7 = default(GameObject);
    public GameObject GUIElement8 = default(GameObject);
    public GameObject GUIElement9 = default(GameObject);
    public GameObject GUIElement10 = default(GameObject);
    public GameObject GUIElement11 = default(GameObject);
    public GameObject GUIElement12 = default(GameObject);
    public GameObject GUIElement13 = default(GameObject);
    public GameObject GUIElement14 = default(GameObject);
    public GameObject GUIElement15 = default(GameObject);
    public GameObject GUIElement16 = default(GameObject);
    public GameObject GUIElement17 = default(GameObject);
    public GameObject GUIElement18 = default(GameObject);
    public GameObject GUIElement19 = default(GameObject);
    public GameObject GUIElement20 = default(GameObject);
    public GameObject GUIElement21 = default(GameObject);
    public GameObject GUIElement22 = default(GameObject);
    public GameObject GUIElement23 = default(GameObject);
    public GameObject GUIElement24 = default(GameObject);
    public GameObject GUIElement25 = default(GameObject);
    
    public void OnMouseDown()
    {
        // Clicks before GameManager allows play do nothing at all, and no play is counted.
        if (GameManager.instance.CanWePlayYet())
        {
            GameManager.howManyPlays += 1;
            // Counter example: from 0, clicks one to three raise it to 1, 2 and 3 and start
            // rounds; the fourth raises it to 4, which passes the check, resets it to 0 and loads
            // Demo, so the cycle repeats.
            if (GameManager.howManyPlays > 3)
            {
                GameManager.howManyPlays = 0;
                Application.LoadLevel("Demo");
            }
            else
            {
                // Static fields outlive scene loads, so each run's totals would carry into the
                // next round unless they are zeroed here before the level is loaded.
                GameManager.timeAdded = 0;
                GameManager.realTime = 0;
                GameManager.playerDead = false;
                GameManager.gameScore = 0;
                GameManager.playerScore = 0;
                GameManager.scoreSet = false;
                GameManager.lastStanding = 0;
                GameManager.playWhichTurretSound = "";
                GameManager.scoreTurretsFought = 0;
                GameManager.scoreTurretsDestroyed = 0;
                GameManager.scoreTimeLasted = 0;
                GameManager.scoreGameScore = 0;
                GameManager.scoreLastStanding = 0;
                GameManager.scoreTurretsKilled = 0;
                GameManager.scorePlusTimeTaken = 0;
                GameManager.scoreFinalScore = 0;
                GameManager.grabbedBonusIconsGOs = false;
                GameManager.healthBunkerCount = 0;
                GameManager.nukeBunkerCount = 0;
                GameManager.bonusBunkerCount = 0;
                loading = true;
                // Sets the property by name at run time, swapping the background for the loading
                // image.
                RuntimeServices.SetProperty(GUIBackground.guiElement, "texture", loadingText);
                // Hides the menu items so only the loading image stays visible.
                RuntimeServices.SetProperty(GUIElement1.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement2.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement3.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement5.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement6.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement7.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement8.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement9.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement10.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement11.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement12.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement13.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement14.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement15.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement16.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement17.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement18.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement19.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement20.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement21.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement22.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement23.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement24.guiElement, "enabled", false);
                RuntimeServices.SetProperty(GUIElement25.guiElement, "enabled", false);
                // The cursor stays hidden in the loaded level unless something there shows it
                // again.
                Screen.showCursor = false;
                Application.LoadLevel(GameManager.whichLevel);
            }
        }
    }
    
    public void Main()
    {
    }
}
