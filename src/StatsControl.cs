/*
 * Keeps the game's counters (arrows per weapon, coins, health kits, fire arrows, enemies) in
 * static fields and shows them in UI labels. The static fields are shared by every instance and
 * keep their values across scene loads. Start must run first: it fills the counters from
 * PlayerPrefs, using the loaded scene index to pick starting arrow counts and enemy targets. After
 * that, Update copies the counters into Text labels every frame. Update also plays one fade
 * animation at a time for the feedback images, pauses the game when enfPrctce reaches 15, and
 * moves the loading bar. The remaining public methods are entry points that open or close panels,
 * start a scene load, or add coins to the saved total.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Stats control.
/// </summary>
[System.Serializable]
public class StatsControl : MonoBehaviour
 {

    /// <summary>
    /// Set only in Start, and only for scenes 8, 9 and 10. In any other scene it keeps whatever
    /// value it had before.
    /// </summary>
    public static int noOfEnemiesTotal;
    /// <summary>
    /// Reset to 0 only in scenes 8, 9 and 10. Update shows it as "noOfEnemies/noOfEnemiesTotal".
    /// </summary>
    public static int noOfEnemies;
    public static int noOfCoins;
    /// <summary>
    /// Start chooses this live count from one of the six per-weapon counts below, picked by the
    /// "ArrowPick" preference.
    /// </summary>
    public static int noOfArrows;//of current weapon 
    /// <summary>
    /// Each per-weapon count is loaded in Start from the preference key with the same name. Update
    /// raises a negative count to zero.
    /// </summary>
    public static int noOfArrows0;
    public static int noOfArrows1;
    public static int noOfArrows2;
    public static int noOfArrows3;
    public static int noOfArrows4;
    public static int noOfArrows5;
    public static int noOfSwords;
    public static int noOfHealthkit;
    public static int noOfFireArrow;
    /// <summary>
    /// Start sets this to 0. When it equals exactly 15, Update opens the dialog and raises it to
    /// 16, so the dialog opens at most once per scene load.
    /// </summary>
    public static int enfPrctce = 0;

    /// <summary>
    /// Set by enfprctsNext. While it is non-null, Update scales LoadingBarFG by its progress.
    /// </summary>
    public AsyncOperation Loading;
    public GameObject LoadingBarFG;
    public GameObject loadingImg;
    public GameObject enufPrctsDialog;
    public GameObject BundlesGrafix;
    public GameObject StoreGrafix;
    public Text noOfEnemiesText;
    public Text coinsText;
    public Text coinsTextForStore;
    public Text coinsTextForBundle;
    public Text arrowsText;
    public Text arrowsTextForStore;
    public Text fireEffectText;
    public Text fireEffectTextForStore;
    public Text healtKitText;
    public Text healtKitTextForStore;
    public GameController gameController;

    /// <summary>
    /// Each image is paired with the static flag of the same name below. Update animates the image
    /// while that flag is true.
    /// </summary>
    public Image ten;
    public Image fifteen;
    public Image twenty;
    public Image twentyfive;
    public Image thirty;
    public Image missed;
    public Image nicework;
    public Image greatshot;
    public Image closed;
    /// <summary>
    /// Update checks the flags in declaration order and animates only the first flag that is true,
    /// so the others wait their turn. Update clears a flag when its animation ends, and this class
    /// never sets one to true.
    /// </summary>
    public static bool isten;
    public static bool isfifteen;
    public static bool istwenty;
    public static bool istwentyfive;
    public static bool isthirty;
    public static bool ismissed;
    public static bool isnicework;
    public static bool isgreatshot;
    public static bool isclosed;
    /// <summary>
    /// Start sets this to 1, and this class never reads it.
    /// </summary>
    public static int isActive;

    /// <summary>
    /// The order of steps matters. The first block may write "noOfArrows0" to preferences, and the
    /// reload further down then reads that value back. The threshold test reads the preference
    /// "noOfArrows", which is a different key from the "noOfArrows0" it writes. For example, in
    /// scene 4 "noOfArrows0" is saved as 5, so with ArrowPick 0 the live count ends up as 5.
    /// </summary>
    public virtual void Start()
	{
        isActive = 1;
        if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
        {
            noOfArrows = noOfArrows0 = 5;
            PlayerPrefs.SetInt("noOfArrows0", noOfArrows0);
            PlayerPrefs.Save();
        }
        else if (Application.loadedLevel != 2 && PlayerPrefs.GetInt("noOfArrows") < 24)
        {
            noOfArrows = noOfArrows0 = 24;
            PlayerPrefs.SetInt("noOfArrows0", noOfArrows0);
            PlayerPrefs.Save();
        }

        else
            noOfArrows = noOfArrows0 = PlayerPrefs.GetInt("noOfArrows");
        // The preference key here is "noOfHealthKit", spelled with a capital K.
        noOfHealthkit = PlayerPrefs.GetInt("noOfHealthKit");

        // This is a one-time grant. The first time the marker string is not "yes", the fire arrow
        // count is set to 2 and the marker is written. On later runs the saved count is left as it
        // is.
        if (PlayerPrefs.GetString("fireEffctTwo") != "yes")
        {
            PlayerPrefs.SetInt("noOfFireArrow", 2);
            PlayerPrefs.SetString("fireEffctTwo", "yes");
        }
        noOfFireArrow = PlayerPrefs.GetInt("noOfFireArrow");
        
        // Enemy targets by scene: scene 10 gets 40, scene 9 gets 30, scene 8 gets 20. Other scenes
        // leave both enemy fields untouched.
        if (Application.loadedLevel == 10)
        {
            noOfEnemies = 0;
            noOfEnemiesTotal = 40;
        }
        if (Application.loadedLevel == 9)
        {
            noOfEnemies = 0;
            noOfEnemiesTotal = 30;
        }
        if (Application.loadedLevel == 8)
        {
            noOfEnemies = 0;
            noOfEnemiesTotal = 20;
        }

        // Reloads every per-weapon count from preferences. This makes the saved "noOfArrows0" count
        // the one that takes effect, whatever the level checks assigned before.
        noOfArrows0 = PlayerPrefs.GetInt("noOfArrows0");
        noOfArrows1 = PlayerPrefs.GetInt("noOfArrows1");
        noOfArrows2 = PlayerPrefs.GetInt("noOfArrows2");
        noOfArrows3 = PlayerPrefs.GetInt("noOfArrows3");
        noOfArrows4 = PlayerPrefs.GetInt("noOfArrows4");
        noOfArrows5 = PlayerPrefs.GetInt("noOfArrows5");
       
        // "ArrowPick" selects which per-weapon count becomes the live noOfArrows. A value outside
        // 0 to 5 matches no branch, so noOfArrows keeps whatever the level checks above set.
        if (PlayerPrefs.GetInt("ArrowPick") == 0)
        {
            noOfArrows = noOfArrows0;
            // If the chosen count is 0, only the live count is replaced: 5 in scenes 3 to 7, and
            // 24 in other scenes except 2. The per-weapon field and the preferences still hold 0.
            // In scene 2 the count stays 0. Picks 1 to 5 below follow the same rule.
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)

                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        else if (PlayerPrefs.GetInt("ArrowPick") == 1)
        {
            noOfArrows = noOfArrows1;
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)

                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        else if (PlayerPrefs.GetInt("ArrowPick") == 2)
        {
            noOfArrows = noOfArrows2;
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)

                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        else if (PlayerPrefs.GetInt("ArrowPick") == 3)
        {
            noOfArrows = noOfArrows3;
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        else if (PlayerPrefs.GetInt("ArrowPick") == 4)
        {
            noOfArrows = noOfArrows4;
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        else if (PlayerPrefs.GetInt("ArrowPick") == 5)
        {
            noOfArrows = noOfArrows5;
            if (noOfArrows == 0)
            {
                if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
                    noOfArrows = 5;
                else if (Application.loadedLevel != 2)
                    noOfArrows = 24;
            }
        }
        // noOfCoins is a copy of the saved total taken here. The Bundle methods add to this copy
        // and write it back.
        noOfCoins = PlayerPrefs.GetInt("totalCoins");
        // This reset lets the dialog in Update fire again after each scene load.
        enfPrctce = 0;
    }

    /// <summary>
    /// Runs every frame. The test at 275 splits it: labels and the dialog check always run first,
    /// and the animations, clamping, loading bar and reward run only when Escape is not closing the
    /// dialog.
    /// </summary>
    public virtual void Update()
    {
        coinsTextForBundle.text = noOfCoins.ToString();
        // Pausing with timeScale 0 also ends any running feedback animation in the block below on
        // its next frame. That block keeps fading only while timeScale is not 0.
        if (enfPrctce == 15)
        {
            Time.timeScale = 0;
            GameController.isGUI = false;
            enufPrctsDialog.SetActive(true);
            enfPrctce++;
        }
        // Coin labels read from preferences, while the bundle label at the top of Update uses
        // noOfCoins. The two differ if prefs change without noOfCoins changing, for example after
        // the "GetReward" coins below.
        coinsTextForStore.text = coinsText.text = PlayerPrefs.GetInt("totalCoins").ToString();
        // The in-game arrow label is updated only in scenes 3 to 10. The store branch below can
        // overwrite it in the same frame.
        if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10)
            arrowsText.text = noOfArrows.ToString();
       
        // The store arrow label is shown (alpha 1) only while Store.ArrowWind is true and
        // StoreGrafix is active. Store.x picks which per-weapon count it shows. Outside scene 2,
        // arrowsText is overwritten with that count too, so while the store is open it no longer
        // shows the live noOfArrows. A Store.x value outside 0 to 5 leaves the text unchanged, but
        // the label stays visible.
        if (Store.ArrowWind && StoreGrafix.activeSelf)
        {
            int visibleAlpha = 1;
            Color storeColor = arrowsTextForStore.color;
            storeColor.a = visibleAlpha;
            arrowsTextForStore.color = storeColor;

            if (Store.x == 0)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows0.ToString();
                else
                    arrowsTextForStore.text = noOfArrows0.ToString();
            }

            else if (Store.x == 1)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows1.ToString();
                else
                    arrowsTextForStore.text = noOfArrows1.ToString();
            }

            else if (Store.x == 2)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows2.ToString();
                else
                    arrowsTextForStore.text = noOfArrows2.ToString();
            }

            else if (Store.x == 3)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows3.ToString();
                else
                    arrowsTextForStore.text = noOfArrows3.ToString();
            }
            else if (Store.x == 4)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows4.ToString();
                else
                    arrowsTextForStore.text = noOfArrows4.ToString();
            }
            else if (Store.x == 5)
            {
                if (Application.loadedLevel != 2)
                    arrowsTextForStore.text = arrowsText.text = noOfArrows5.ToString();
                else
                    arrowsTextForStore.text = noOfArrows5.ToString();
            }
        }
        else
        {
            // Setting alpha to 0 hides the label but keeps its text, so it shows the old value
            // until a store branch runs again.
            int hiddenAlpha = 0;
            Color storeColor = arrowsTextForStore.color;
            storeColor.a = hiddenAlpha;
            arrowsTextForStore.color = storeColor;
        }
        // The in-game health kit label is written only in scenes 8 and 9. The store label is
        // written in every scene.
        if (Application.loadedLevel == 8 || Application.loadedLevel == 9)
            healtKitTextForStore.text = healtKitText.text = noOfHealthkit.ToString();
        else
            healtKitTextForStore.text = noOfHealthkit.ToString();
        // For example, this produces "7/30" after seven kills in scene 9, if some other code
        // increments noOfEnemies.
        noOfEnemiesText.text = noOfEnemies+"/"+noOfEnemiesTotal;

        fireEffectTextForStore.text = fireEffectText.text = noOfFireArrow.ToString();
        // In the frame Escape closes the dialog, the else branch is skipped. That frame runs no
        // animation step, no clamping, no loading bar update and no reward check.
        if (enufPrctsDialog.activeSelf && Input.GetKeyUp(KeyCode.Escape))
        { enfPrctsHide(); }
        else        
        {
            // The animation counts frames, not time. Each frame alpha drops by 0.025 and the image
            // rises by 4 units, so from alpha 1 it takes about 40 frames and moves about 160
            // units. The else branch then restores alpha 1, puts y back at 240 and disables the
            // image. The images for 15, 20, 25 and 30 use the same steps.
            if (isten)
            {
                ten.enabled = true;
                if (ten.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = ten.color.a - 0.025f;
                    Color fadeColor = ten.color;
                    fadeColor.a = fadedAlpha;
                    ten.color = fadeColor;

                    float raisedY = ten.transform.position.y + 4;
                    Vector3 risePosition = ten.transform.position;
                    risePosition.y = raisedY;
                    ten.transform.position = risePosition;

                }
                else
                {
                    isten = false;
                    int fullAlpha = 1;
                    Color resetColor = ten.color;
                    resetColor.a = fullAlpha;
                    ten.color = resetColor;

                    // The reset writes the world-space y of the transform, so the image always
                    // starts its next rise from y = 240 whatever its height was.
                    int startY = 240;
                    Vector3 resetPosition = ten.transform.position;
                    resetPosition.y = startY;
                    ten.transform.position = resetPosition;
                    ten.enabled = false;
                }
            }
            else if (isfifteen)
            {
                fifteen.enabled = true;
                if (fifteen.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = fifteen.color.a - 0.025f;
                    Color fadeColor = fifteen.color;
                    fadeColor.a = fadedAlpha;
                    fifteen.color = fadeColor;

                    float raisedY = fifteen.transform.position.y + 4;
                    Vector3 risePosition = fifteen.transform.position;
                    risePosition.y = raisedY;
                    fifteen.transform.position = risePosition;
                }
                else
                {
                    isfifteen = false;
                    int fullAlpha = 1;
                    Color resetColor = fifteen.color;
                    resetColor.a = fullAlpha;
                    fifteen.color = resetColor;

                    int startY = 240;
                    Vector3 resetPosition = fifteen.transform.position;
                    resetPosition.y = startY;
                    fifteen.transform.position = resetPosition;
                    fifteen.enabled = false;
                }
            }
            else if (istwenty)
            {
                twenty.enabled = true;
                if (twenty.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = twenty.color.a - 0.025f;
                    Color fadeColor = twenty.color;
                    fadeColor.a = fadedAlpha;
                    twenty.color = fadeColor;

                    float raisedY = twenty.transform.position.y + 4;
                    Vector3 risePosition = twenty.transform.position;
                    risePosition.y = raisedY;
                    twenty.transform.position = risePosition;

                }
                else
                {
                    istwenty = false;
                    int fullAlpha = 1;
                    Color resetColor = twenty.color;
                    resetColor.a = fullAlpha;
                    twenty.color = resetColor;

                    int startY = 240;
                    Vector3 resetPosition = twenty.transform.position;
                    resetPosition.y = startY;
                    twenty.transform.position = resetPosition;
                    twenty.enabled = false;
                }
            }
            else if (istwentyfive)
            {
                twentyfive.enabled = true;
                if (twentyfive.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = twentyfive.color.a - 0.025f;
                    Color fadeColor = twentyfive.color;
                    fadeColor.a = fadedAlpha;
                    twentyfive.color = fadeColor;

                    float raisedY = twentyfive.transform.position.y + 4;
                    Vector3 risePosition = twentyfive.transform.position;
                    risePosition.y = raisedY;
                    twentyfive.transform.position = risePosition;
                }
                else
                {
                    istwentyfive = false;
                    int fullAlpha = 1;
                    Color resetColor = twentyfive.color;
                    resetColor.a = fullAlpha;
                    twentyfive.color = resetColor;

                    int startY = 240;
                    Vector3 resetPosition = twentyfive.transform.position;
                    resetPosition.y = startY;
                    twentyfive.transform.position = resetPosition;
                    twentyfive.enabled = false;
                }
            }
            else if (isthirty)
            {
                thirty.enabled = true;
                if (thirty.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = thirty.color.a - 0.025f;
                    Color fadeColor = thirty.color;
                    fadeColor.a = fadedAlpha;
                    thirty.color = fadeColor;

                    float raisedY = thirty.transform.position.y + 4;
                    Vector3 risePosition = thirty.transform.position;
                    risePosition.y = raisedY;
                    thirty.transform.position = risePosition;
                }
                else
                {
                    isthirty = false;
                    int fullAlpha = 1;
                    Color resetColor = thirty.color;
                    resetColor.a = fullAlpha;
                    thirty.color = resetColor;

                    int startY = 240;
                    Vector3 resetPosition = thirty.transform.position;
                    resetPosition.y = startY;
                    thirty.transform.position = resetPosition;
                    thirty.enabled = false;
                }
            }
            else if (ismissed)
            {
                // The missed, greatshot and closed images fade at 0.025 per frame without moving,
                // so each lasts about 40 frames.
                missed.enabled = true;

                if (missed.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = missed.color.a - 0.025f;
                    Color fadeColor = missed.color;
                    fadeColor.a = fadedAlpha;
                    missed.color = fadeColor;
                }
                else
                {
                    ismissed = false;
                    int fullAlpha = 1;
                    Color resetColor = missed.color;
                    resetColor.a = fullAlpha;
                    missed.color = resetColor;

                    missed.enabled = false;
                }
            }
            else if (isnicework)
            {
                nicework.enabled = true;
                if (nicework.color.a > 0 && Time.timeScale != 0)
                {
                    // Nicework fades more slowly, at 0.015 per frame, so it stays visible for
                    // about 67 frames.
                    float fadedAlpha = nicework.color.a - 0.015f;
                    Color fadeColor = nicework.color;
                    fadeColor.a = fadedAlpha;
                    nicework.color = fadeColor;
                }
                else
                {
                    isnicework = false;
                    int fullAlpha = 1;
                    Color resetColor = nicework.color;
                    resetColor.a = fullAlpha;
                    nicework.color = resetColor;

                    nicework.enabled = false;
                }
            }
            else if (isgreatshot)
            {
                greatshot.enabled = true;
                if (greatshot.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = greatshot.color.a - 0.025f;
                    Color fadeColor = greatshot.color;
                    fadeColor.a = fadedAlpha;
                    greatshot.color = fadeColor;
                }
                else
                {
                    isgreatshot = false;
                    int fullAlpha = 1;
                    Color resetColor = greatshot.color;
                    resetColor.a = fullAlpha;
                    greatshot.color = resetColor;

                    greatshot.enabled = false;
                }
            }
            else if (isclosed)
            {
                closed.enabled = true;
                if (closed.color.a > 0 && Time.timeScale != 0)
                {
                    float fadedAlpha = closed.color.a - 0.025f;
                    Color fadeColor = closed.color;
                    fadeColor.a = fadedAlpha;
                    closed.color = fadeColor;
                }
                else
                {
                    isclosed = false;
                    int fullAlpha = 1;
                    Color resetColor = closed.color;
                    resetColor.a = fullAlpha;
                    closed.color = resetColor;

                    closed.enabled = false;
                }
            }

            // Because this is an else-if chain, at most one count is raised to zero per frame,
            // checked in the order 4, 5, 3, 2, 1, 0. Any other negative counts are handled on
            // later frames.
            if (noOfArrows4 < 0)
                noOfArrows4 = 0;
            else if (noOfArrows5 < 0)
                noOfArrows5 = 0;
            else if (noOfArrows3 < 0)
                noOfArrows3 = 0;
            else if (noOfArrows2 < 0)
                noOfArrows2 = 0;
            else if (noOfArrows1 < 0)
                noOfArrows1 = 0;
            else if (noOfArrows0 < 0)
                noOfArrows0 = 0;

            if (Loading != null)
                LoadingBarFG.transform.localScale = new Vector2(Loading.progress * 1.02f, 1);
            // The string flag is set back to "false" before the coins are added, so each "true"
            // grants 100 coins only once. InappBackFunc then closes the bundle panel and sets
            // timeScale back to 1.
            if (PlayerPrefs.GetString("GetReward") == "true")
            {
                PlayerPrefs.SetString("GetReward", "false");
                PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + 100);
                PlayerPrefs.Save();
                print("coins " + PlayerPrefs.GetInt("totalCoins"));
                InappBackFunc();
            }
        }
    }

    public virtual void enfprctsNext()
    { 
        // This makes the loading image visible and starts an asynchronous load of scene 3. Storing
        // the operation in Loading lets Update drive the bar from its progress.
        loadingImg.SetActive(true);
        Loading = Application.LoadLevelAsync(3);
    }

    public virtual void BundlePkgsActive()
    {
        // timeScale is set to 0.01, not 0. The feedback animations in Update therefore keep
        // running, because they only stop when timeScale is exactly 0.
        BundlesGrafix.SetActive(true);
        Time.timeScale = 0.01f;
        GameController.isGUI = false;
    }

    /// <summary>
    /// Undoes the pause that Update sets when the dialog opens. It does not reset enfPrctce, so the
    /// dialog stays suppressed for the rest of the scene.
    /// </summary>
    public virtual void enfPrctsHide()
    {
        // Because enfPrctce stays at 16, the dialog does not reopen until Start resets it.
        enufPrctsDialog.SetActive(false);
        GameController.isGUI = true;
        Time.timeScale = 1;
    }

    public virtual void Bundle1Func()
    {
        // The new total is written from noOfCoins. Coins added straight to the preference since
        // Start are replaced. For example, if Start loads 200 and a reward makes the saved value
        // 300, this writes 5200. Bundles 2 and 3 work the same way with 12000 and 30000.
        noOfCoins += 5000;
        PlayerPrefs.SetInt("totalCoins", noOfCoins);
        PlayerPrefs.Save();
    }

    public virtual void Bundle2Func()
    {
        noOfCoins += 12000;
        PlayerPrefs.SetInt("totalCoins", noOfCoins);
        PlayerPrefs.Save();
    }

    public virtual void Bundle3Func()
    {
        noOfCoins += 30000;
        PlayerPrefs.SetInt("totalCoins", noOfCoins);
        PlayerPrefs.Save();
    }

    public virtual void InappBackFunc()
    {
        // The GUI flag is turned back on only if the store panel is not also open. timeScale goes
        // back to 1 in every case, even while another panel or dialog is showing.
        BundlesGrafix.SetActive(false);
        if (!StoreGrafix.activeSelf)
            GameController.isGUI = true;
        Time.timeScale = 1;
    }
}
