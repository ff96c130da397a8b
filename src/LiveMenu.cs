/*
 * Drives the main menu's screens (main buttons, store, mode selection and arcade level list) by
 * switching GameObjects on and off and swapping between the store and player cameras. Start
 * normalizes the saved unlock flags, audio toggles and arrow count in PlayerPrefs. OnGUI then
 * keeps mirroring those unlock flags onto lock and button objects, and shows or hides the quit
 * dialog from isQuit. Update treats Escape as a back button and also scales the loading bar. Mode
 * buttons show a loading screen and schedule an ad flag and a scene load by name with Invoke, so
 * they need time scale set back to 1 first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class LiveMenu : MonoBehaviour
{

    /// <summary>
    /// Async scene load whose progress drives the loading bar in Update; while it is null the bar
    /// is left alone.
    /// </summary>
    public AsyncOperation Loading;
    public AudioClip buttonClick;

    /// <summary>
    /// Message text inside RcmndWpnDlg, filled by the mode methods when the saved bow and arrow
    /// don't meet a mode's requirement.
    /// </summary>
    public Text RcmndWpnText;

    public GameObject RcmndWpnDlg;
    public GameObject loadingImg;
    public GameObject playBtn;
    public GameObject menuBtns;
    public GameObject storeGrafix;
    public GameObject storeCam;
    public GameObject playerCam;
    public GameObject LoadingBarFG;
    public GameObject MoreButton;
    public GameObject ShareButton;
    public GameObject SoundButton;
    public GameObject MusicButton;
    public GameObject SoundButtonoff;
    public GameObject MusicButtonoff;
    /// <summary>
    /// Mode selection screen; whether it or ArcadeSelection is active decides what Escape does in
    /// Update.
    /// </summary>
    public GameObject selectionIMG;
    public GameObject ArcadeSelection;
    /// <summary>
    /// Static, so it outlives scene reloads: if it is true when the menu scene loads again, Start
    /// reopens mode selection directly. OnGUI only reactivates playBtn while it is false.
    /// </summary>
    public static bool isLevelSelect = false;
    /// <summary>
    /// True while the quit prompt is up. Update toggles it on Escape and no() clears it; while it
    /// holds, OnGUI shows quitDialog and hides the side buttons.
    /// </summary>
    public bool isQuit = false;
    public bool isShow = false;

    public GameObject Practice;
    public GameObject ArcadeParent;
    public GameObject Arcade1;
    public GameObject Arcade2;
    public GameObject Arcade3;
    public GameObject Arcade4;
    public GameObject Arcade5;
    public GameObject Attack;
    public GameObject Defence;
    public GameObject Hunting;

    /// <summary>
    /// Lock overlays shown in place of the matching level or mode button when its PlayerPrefs flag
    /// is "false"; OnGUI swaps each pair.
    /// </summary>
    public GameObject Arcade2Lock;
    public GameObject Arcade3Lock;
    public GameObject Arcade4Lock;
    public GameObject Arcade5Lock;
    public GameObject DefenceLock;
    public GameObject HuntingLock;
    public GameObject quitDialog;

    public bool viewCompleted;
    public static bool adonce = false;

    

    
    // Use this for initialization
    public virtual void Start()
    {
        // Several menu methods below pause with timeScale 0, and that value is global across scene
        // loads, so the menu starts from running time and full volume.
        Time.timeScale = 1;
        AudioListener.volume = 1;

        isQuit = false;

        // Each unlock check rewrites its key so that any value other than exactly "true", or no
        // saved value, is stored as "false". OnGUI acts only on those two strings.
        if (PlayerPrefs.GetString("Arcade2") == "true")
        {
            PlayerPrefs.SetString("Arcade2", "true");
        }
        else
        {
            PlayerPrefs.SetString("Arcade2", "false");
        }
        if (PlayerPrefs.GetString("Arcade3") == "true")
        {
            PlayerPrefs.SetString("Arcade3", "true");
        }
        else
        {
            PlayerPrefs.SetString("Arcade3", "false");
        }
        if (PlayerPrefs.GetString("Arcade4") == "true")
        {
            PlayerPrefs.SetString("Arcade4", "true");
        }
        else
        {
            PlayerPrefs.SetString("Arcade4", "false");
        }
        if (PlayerPrefs.GetString("Arcade5") == "true")
        {
            PlayerPrefs.SetString("Arcade5", "true");
        }
        else
        {
            PlayerPrefs.SetString("Arcade5", "false");
        }
        if (PlayerPrefs.GetString("ActionMode") == "true")
        {
            PlayerPrefs.SetString("ActionMode", "true");
        }
        else
        {
            PlayerPrefs.SetString("ActionMode", "false");
        }
        if (PlayerPrefs.GetString("DefenceMode") == "true")
        {
            PlayerPrefs.SetString("DefenceMode", "true");
        }
        else
        {
            PlayerPrefs.SetString("DefenceMode", "false");
        }
        if (PlayerPrefs.GetString("HuntingMode") == "true")
        {
            PlayerPrefs.SetString("HuntingMode", "true");
        }
        else
        {
            PlayerPrefs.SetString("HuntingMode", "false");
        }
        // Audio flags use capitalized "True"/"False", unlike the unlock flags. Anything but
        // "False" becomes "True", so both start on when nothing is saved. The SoundButton pair
        // tracks the "MusicOn" key and the MusicButton pair tracks "SoundOn", here and in sound(),
        // music(), no(), Update and OnGUI.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            SoundButton.SetActive(false);
            SoundButtonoff.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            SoundButton.SetActive(true);
            SoundButtonoff.SetActive(false);
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
            MusicButton.SetActive(false);
            MusicButtonoff.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
            MusicButton.SetActive(true);
            MusicButtonoff.SetActive(false);
        }

        // Enforces a floor of 24 arrows: a saved 10, or no saved count, is raised to 24 and saved,
        // while 30 is kept as is.
        if (PlayerPrefs.GetInt("noOfArrowss") < 24)
        {
            StatsControl.noOfArrows = 24;
            PlayerPrefs.SetInt("noOfArrowss", StatsControl.noOfArrows);
            PlayerPrefs.Save();
        }
        else
        {
            StatsControl.noOfArrows = PlayerPrefs.GetInt("noOfArrowss");
        }
        // Loaded as stored; no floor is applied to health kits or coins.
        StatsControl.noOfHealthkit = PlayerPrefs.GetInt("noOfHealthKit");
        StatsControl.noOfCoins = PlayerPrefs.GetInt("totalCoins");
	    // With isLevelSelect set, the menu opens straight on mode selection, paused, with the
	    // player camera instead of the store camera.
	    if (isLevelSelect)
	    {
	        selectionIMG.SetActive(true);
	        storeGrafix.SetActive(false);
	        storeCam.SetActive(false);
	        playerCam.SetActive(true);
	        menuBtns.SetActive(false);
            Time.timeScale = 0;
		}
        // Keeps the screen from dimming while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    



    /// <summary>
    /// Opens the arcade level list from mode selection and raises a "shownative" flag in
    /// PlayerPrefs, which this class never reads back.
    /// </summary>
    public virtual void ArcadeLEVELfunc()
    {
        // Throughout this class the click sound is gated on the "MusicOn" key.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.2f);
        selectionIMG.SetActive(false);
        ArcadeSelection.SetActive(true);

        print("arcade selection");
        PlayerPrefs.SetString("shownative", "true");
    }

    /// <summary>
    /// Undoes ArcadeLEVELfunc; Escape in Update does the same from the arcade list.
    /// </summary>
    public virtual void ArcadeSelectionBack()
    {

        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.2f);
        ArcadeSelection.SetActive(false);
        selectionIMG.SetActive(true);
        PlayerPrefs.SetString("hidenative", "true");
    }


    /// <summary>
    /// Records mode selection in the static isLevelSelect so a reload of the menu returns here.
    /// Time stays frozen on this screen.
    /// </summary>
    public virtual void StoreToModeSelection()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.2f);
        isLevelSelect = true;
        selectionIMG.SetActive(true);
        storeGrafix.SetActive(false);
        storeCam.SetActive(false);
        playerCam.SetActive(true);
        Time.timeScale = 0;

    }

    /// <summary>
    /// Also closes the weapon dialog so it isn't left open over the store.
    /// </summary>
    public virtual void ModeSelectionToStore()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.2f);
        isLevelSelect = false;
        selectionIMG.SetActive(false);
        storeGrafix.SetActive(true);
        storeCam.SetActive(true);
        playerCam.SetActive(false);
        Time.timeScale = 0;
        RcmndWpnDlg.SetActive(false);
    }

    

    // Update is called once per frame
    public virtual void Update()
    {
        // Escape is ignored once the loading screen is up, so navigation can't run over a
        // scheduled load. Otherwise it backs out one step: it closes the weapon dialog, goes from
        // mode selection to the store through back(), or goes from the arcade list to mode
        // selection.
        if (Input.GetKeyUp(KeyCode.Escape) && !loadingImg.activeSelf)
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                audio.PlayOneShot(buttonClick, 0.1f);
            if (selectionIMG.activeSelf)
            {
                if (RcmndWpnDlg.activeSelf)
                    RcmndWpnDlg.SetActive(false);
                else
                    back();
            }
            else if (ArcadeSelection.activeSelf)
            {
                ArcadeSelection.SetActive(false);
                selectionIMG.SetActive(true);
                PlayerPrefs.SetString("hidenative", "true");
            }
            else
            {
                // On the main screen Escape flips isQuit. OnGUI hides the side buttons while it is
                // true, and the branch below restores them when the prompt closes.
                if (!selectionIMG.activeSelf)
                    isQuit = !isQuit;
                // Reactivates only the on or off variant that matches each saved audio key, so a
                // button the player turned off stays shown as off.
                if (!isQuit)
                {
                    MoreButton.SetActive(true);
                    ShareButton.SetActive(true);
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                        MusicButton.SetActive(true);
                    if (PlayerPrefs.GetString("SoundOn") == "False")
                        MusicButtonoff.SetActive(true);
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                        SoundButton.SetActive(true);
                    if (PlayerPrefs.GetString("MusicOn") == "False")
                        SoundButtonoff.SetActive(true);
                    PlayerPrefs.SetString("hidenative", "true");
                }
                else if (isQuit && PlayerPrefs.GetString("adsBlock") != "yes")
                {
                    PlayerPrefs.SetString("quitad", "true");
                    PlayerPrefs.Save();
                }
            }
        }
        // Bar width follows load progress with a slight overshoot: progress 0.5 gives an x scale
        // of 0.51, and 1.0 gives 1.02.
        if(Loading != null) 
        LoadingBarFG.transform.localScale = new Vector2(Loading.progress*1.02f, 1);
        

    }

    

    /// <summary>
    /// OnGUI runs at least once per frame, so every state set here is reasserted continually,
    /// including playBtn whenever neither quitting nor in mode selection.
    /// </summary>
    public virtual void OnGUI()
    {
        if (!isQuit)
        {
            if (!isLevelSelect)
                playBtn.SetActive(true);
            quitDialog.SetActive(false);
        }
        else
        {
            // Pausing on each call keeps time stopped for as long as the prompt is open.
            Time.timeScale = 0;
            quitDialog.SetActive(true);
            MoreButton.SetActive(false);
            ShareButton.SetActive(false);
            if (PlayerPrefs.GetString("SoundOn") == "True")
                MusicButton.SetActive(false);
            if (PlayerPrefs.GetString("SoundOn") == "False")
                MusicButtonoff.SetActive(false);
            if (PlayerPrefs.GetString("MusicOn") == "True")
                SoundButton.SetActive(false);
            if (PlayerPrefs.GetString("MusicOn") == "False")
                SoundButtonoff.SetActive(false);
        }

        // A key that is neither "true" nor "false" leaves both objects as they are. Start
        // normalizes these keys, so one branch normally applies.
        if (PlayerPrefs.GetString("Arcade2") == "false")
        {
            Arcade2Lock.SetActive(true);
            Arcade2.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Arcade2") == "true")
        {
            Arcade2Lock.SetActive(false);
            Arcade2.SetActive(true);
        }

        if (PlayerPrefs.GetString("Arcade3") == "false")
        {
            Arcade3Lock.SetActive(true);
            Arcade3.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Arcade3") == "true")
        {
            Arcade3Lock.SetActive(false);
            Arcade3.SetActive(true);
        }

        if (PlayerPrefs.GetString("Arcade4") == "false")
        {
            Arcade4Lock.SetActive(true);
            Arcade4.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Arcade4") == "true")
        {
            Arcade4Lock.SetActive(false);
            Arcade4.SetActive(true);
        }

        if (PlayerPrefs.GetString("Arcade5") == "false")
        {
            Arcade5Lock.SetActive(true);
            Arcade5.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Arcade5") == "true")
        {
            Arcade5Lock.SetActive(false);
            Arcade5.SetActive(true);
        }


        if (PlayerPrefs.GetString("DefenceMode") == "false")
        {
            DefenceLock.SetActive(true);
            Defence.SetActive(false);
        }
        else if (PlayerPrefs.GetString("DefenceMode") == "true")
        {
            DefenceLock.SetActive(false);
            Defence.SetActive(true);
        }

        if (PlayerPrefs.GetString("HuntingMode") == "false")
        {
            HuntingLock.SetActive(true);
            Hunting.SetActive(false);
        }
        else if (PlayerPrefs.GetString("HuntingMode") == "true")
        {
            HuntingLock.SetActive(false);
            Hunting.SetActive(true);
        }

    }

    /// <summary>
    /// Play on the main screen hides the main buttons and shows the store with its camera, with
    /// time paused.
    /// </summary>
    public virtual void PlayGame()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        menuBtns.SetActive(false);
        storeGrafix.SetActive(true);
        storeCam.SetActive(true);
        playerCam.SetActive(false);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Toggles the "MusicOn" key and its button pair. The click is checked before the key changes,
    /// so it sounds only when switching off.
    /// </summary>
    public virtual void sound()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                audio.PlayOneShot(buttonClick, 0.1f);
            SoundButton.SetActive(false);
            SoundButtonoff.SetActive(true);
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else 
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                audio.PlayOneShot(buttonClick, 0.1f);
            SoundButton.SetActive(true);
            SoundButtonoff.SetActive(false);
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Toggles the "SoundOn" key and its button pair; the click depends on "MusicOn", not on the
    /// key being toggled.
    /// </summary>
    public virtual void music()
    {
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                audio.PlayOneShot(buttonClick, 0.1f);
            MusicButton.SetActive(false);
            MusicButtonoff.SetActive(true);
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                audio.PlayOneShot(buttonClick, 0.1f);
            MusicButton.SetActive(true);
            MusicButtonoff.SetActive(false);
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Confirms the quit prompt and exits the application.
    /// </summary>
    public virtual void yes()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        Application.Quit();
    }

    /// <summary>
    /// Closes the quit prompt and brings back the side buttons OnGUI hid, picking each pair's
    /// variant from its saved key.
    /// </summary>
    public virtual void no()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        isQuit = false;
        MoreButton.SetActive(true);
        ShareButton.SetActive(true);
        if (PlayerPrefs.GetString("SoundOn") == "True")
            MusicButton.SetActive(true);
        if (PlayerPrefs.GetString("SoundOn") == "False")
            MusicButtonoff.SetActive(true);
        if (PlayerPrefs.GetString("MusicOn") == "True")
            SoundButton.SetActive(true);
        if (PlayerPrefs.GetString("MusicOn") == "False")
            SoundButtonoff.SetActive(true);
    }

    public virtual void moregames()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    /// <summary>
    /// Leaves mode selection for the store view. Unlike ModeSelectionToStore it also hides the main
    /// buttons, and it leaves time scale and the weapon dialog unchanged.
    /// </summary>
    public virtual void back()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        isLevelSelect = false;
        selectionIMG.SetActive(false);
        storeGrafix.SetActive(true);
        storeCam.SetActive(true);
        playerCam.SetActive(false);
        menuBtns.SetActive(false);
        print("m in");
    }

    /// <summary>
    /// These loaders are called by name through Invoke, so renaming one quietly stops its scheduled
    /// load. LoadLevelss1 through LoadLevelss9 load build indices 2 through 10 in order.
    /// </summary>
    public virtual void LoadLevelss1()
    {
        Application.LoadLevel(2);
    }
    public virtual void LoadLevelss2()
    {
        Application.LoadLevel(3);
    }
    public virtual void LoadLevelss3()
    {
        Application.LoadLevel(4);
    }
    public virtual void LoadLevelss4()
    {
        Application.LoadLevel(5);
    }
    public virtual void LoadLevelss5()
    {
        Application.LoadLevel(6);
    }
    public virtual void LoadLevelss6()
    {
        Application.LoadLevel(7);
    }
    public virtual void LoadLevelss7()
    {
        Application.LoadLevel(8);
    }
    public virtual void LoadLevelss8()
    {
        Application.LoadLevel(9);
    }
    public virtual void LoadLevelss9()
    {
        Application.LoadLevel(10);
    }

    /// <summary>
    /// Raises the "showinter" flag in PlayerPrefs unless "adsBlock" is "yes"; the mode methods
    /// invoke it by name.
    /// </summary>
    public virtual void showadmob()
    {
        if (PlayerPrefs.GetString("adsBlock") != "yes")
            PlayerPrefs.SetString("showinter", "true");
    }

    /// <summary>
    /// Every mode method follows the same pattern: show the loading screen, raise the ad flag after
    /// 3 seconds and load the scene after 8.
    /// </summary>
    public virtual void PracticeFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        // Invoke delays count scaled time, and the menus set timeScale to 0, so it must be 1
        // before scheduling or neither call would fire.
        Time.timeScale = 1;
        loadingImg.SetActive(true);
        Invoke("LoadLevelss1", 8f);
        Invoke("showadmob", 3f);
    }

    /// <summary>
    /// Arcade1Func to Arcade5Func load build indices 3 to 7 through LoadLevelss2 to LoadLevelss6,
    /// and each also raises "hidenative".
    /// </summary>
    public virtual void Arcade1Func()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        loadingImg.SetActive(true);
        Time.timeScale = 1;
        Invoke("LoadLevelss2", 8f);
        Invoke("showadmob", 3f);
        PlayerPrefs.SetString("hidenative", "true");
        PlayerPrefs.SetString("hidenative", "true");
    }

    public virtual void Arcade2Func()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        loadingImg.SetActive(true);
        Time.timeScale = 1;
        Invoke("LoadLevelss3", 8f);
        Invoke("showadmob", 3f);
        PlayerPrefs.SetString("hidenative", "true");
    }

    public virtual void Arcade3Func()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        loadingImg.SetActive(true);
        Time.timeScale = 1;
        Invoke("LoadLevelss4", 8f);
        Invoke("showadmob", 3f);
        PlayerPrefs.SetString("hidenative", "true");
    }

    public virtual void Arcade4Func()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        loadingImg.SetActive(true);
        Time.timeScale = 1;
        Invoke("LoadLevelss5", 8f);
        Invoke("showadmob", 3f);
        PlayerPrefs.SetString("hidenative", "true");
    }

    public virtual void Arcade5Func()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        loadingImg.SetActive(true);
        Time.timeScale = 1;
        Invoke("LoadLevelss6", 8f);
        Invoke("showadmob", 3f);
        PlayerPrefs.SetString("hidenative", "true");
    }

    public virtual void ActionModeFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        
        // Proceeds only when the saved "BowPick" is Superior or Mega and "ArrowPick" is
        // InstantDestructor. Any other combination shows the weapon dialog instead and schedules
        // nothing; a successful pick loads build index 8.
        if((PlayerPrefs.GetInt("BowPick") == (int)BowNo.Superior || PlayerPrefs.GetInt("BowPick") == (int)BowNo.Mega) && PlayerPrefs.GetInt("ArrowPick") == (int)ArrowNo.InstantDestructor)
        {
            loadingImg.SetActive(true);
            Time.timeScale = 1;
            Invoke("LoadLevelss7", 8f);
            Invoke("showadmob", 3f);
        }
        else
        {
            RcmndWpnDlg.SetActive(true);
            RcmndWpnText.text = "Use Of Splinter and Air Splitter \n Or Instant Destructor Is \n Necessary For This Level.";
        }

    }

    public virtual void DefenceModeFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        // Same weapon rule as ActionModeFunc; a successful pick loads build index 9.
        if ((PlayerPrefs.GetInt("BowPick") == (int)BowNo.Superior || PlayerPrefs.GetInt("BowPick") == (int)BowNo.Mega) && PlayerPrefs.GetInt("ArrowPick") == (int)ArrowNo.InstantDestructor)
        {
            loadingImg.SetActive(true);
            Time.timeScale = 1;
            Invoke("LoadLevelss8", 8f);
            Invoke("showadmob", 3f);
        }
        else
        {
            RcmndWpnDlg.SetActive(true);
            RcmndWpnText.text = "Use Of Splinter and Air Splitter \n Or Instant Destructor Is \n Necessary For This Level.";
        }

    }

    public virtual void HuntingModeFunc()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.PlayOneShot(buttonClick, 0.1f);
        
        // Requires exactly bow Walther with arrow FireHawk; any other pair shows the weapon
        // dialog. A successful pick loads build index 10.
        if (PlayerPrefs.GetInt("BowPick") == (int)BowNo.Walther && PlayerPrefs.GetInt("ArrowPick") == (int)ArrowNo.FireHawk)
        {
            loadingImg.SetActive(true);
            Time.timeScale = 1;
            Invoke("LoadLevelss9", 8f);
            Invoke("showadmob", 3f);
        }
        else
        {
            RcmndWpnDlg.SetActive(true);
            RcmndWpnText.text = "Striker and Killer Wave \n Is Necessary \n For This Mode ";
                
        }

    }

    /// <summary>
    /// Button handler for closing the dialog; Escape in Update does the same while mode selection
    /// is open.
    /// </summary>
    public virtual void rcmndWpnBack()
    {
        RcmndWpnDlg.SetActive(false);
    }
	


}
