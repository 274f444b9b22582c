/*
 * Runs a timed click game: a main menu, a 60-second run, a pause screen and a game-over screen
 * drawn with immediate-mode GUI, while Update shows one of 28 scene objects at a time at random.
 * Time.timeScale links the two halves: Start, the pause button and both Back buttons set it to 0,
 * which stops the deltaTime-driven countdowns in Update, and New game or Resume set it to 1. The
 * click handlers in score2, scoretime and time12 write score2, pxplus and f here and read t. When
 * a finished run is closed, OnGUI compares score2 with the best score kept in PlayerPrefs under
 * "score".
 */
using UnityEngine;

public class jeleRandom : MonoBehaviour {
    /// <summary>
    /// Font size given to the default skin's buttons on every OnGUI pass while a run is playing and
    /// not paused.
    /// </summary>
    public int fontSize = 20;
    /// <summary>
    /// Number of the object to show, drawn in Update from 1 to 28 and read by GoS to pick its
    /// branch.
    /// </summary>
    public int chislo;
    public int chislo2;
    /// <summary>
    /// Bonus drawn in Update from 5 to 14, because Random.Range with int bounds excludes its upper
    /// bound; it is copied straight into t.
    /// </summary>
    public int chislo3;
    /// <summary>
    /// The 28 objects that GoS switches so that at most one is active. All of them must be
    /// assigned, because every branch of GoS and both hide steps in OnGUI write to every one of
    /// them.
    /// </summary>
    public GameObject name1;
    public GameObject name2;
    public GameObject name3;
    public GameObject name4;
    public GameObject name5;
    public GameObject name6;
    public GameObject name7;
    public GameObject name8;
    public GameObject name9;
    public GameObject name10;
    public GameObject name11;
    public GameObject name12;
    public GameObject name13;
    public GameObject name14;
    public GameObject name15;
    public GameObject name16;
    public GameObject name17;
    public GameObject name18;
    public GameObject name19;
    public GameObject name20;
    public GameObject name21;
    public GameObject name22;
    public GameObject name23;
    public GameObject name24;
    public GameObject name25;
    public GameObject name26;
    public GameObject name27;
    public GameObject name28;
    public int r;
    /// <summary>
    /// Seconds of game time until the next random object is shown. It starts at 5, so the first
    /// object of the first run appears 5 s after New game. After that it is reloaded from pxplus,
    /// and it is not reset between runs, so a new run continues from whatever value was left.
    /// </summary>
    public float px1 = 5f;
    public float px2 = 5f;
    /// <summary>
    /// Button images drawn by OnGUI: newgame and exit on the main menu, pause during play, rusume,
    /// back and exit on the pause screen, and back again on the game-over screen.
    /// </summary>
    public Texture2D newgame;
    public Texture2D pause;
    public Texture2D rusume;
    public Texture2D exit;
    public Texture2D back;
    public Texture2D labelscore;
    /// <summary>
    /// Assigned to the skin's label, box and button fonts during play, so it also applies to GUI
    /// drawn later in the same pass.
    /// </summary>
    public Font font;
    /// <summary>
    /// Style of the in-run score and seconds labels; myGUIStyle2 styles the best-score label on the
    /// main menu.
    /// </summary>
    public GUIStyle myGUIStyle;
    public GUIStyle myGUIStyle2;
    /// <summary>
    /// True while the pause screen is shown. The Pause button sets it, and Resume or Back clears
    /// it.
    /// </summary>
    public bool pmenu = false;
    public float px;
    /// <summary>
    /// Interval in seconds loaded into px1 after each spawn. OnGUI sets it to 0.8 on the main menu
    /// and on game over, and each click handled by score2 lowers it by that component's v. With v =
    /// 0.01, ten clicks give 0.7 s. At about 80 such clicks it reaches 0 or less, and from then on
    /// a new object is picked on every frame.
    /// </summary>
    public float pxplus;
    /// <summary>
    /// Best score, loaded in Start from PlayerPrefs and replaced at game over only when the run's
    /// score2 is higher.
    /// </summary>
    public int score;
    /// <summary>
    /// Points of the current run. score2 clicks add to it and time12 clicks double it; the pause
    /// Back button and the game-over Back button reset it to 0.
    /// </summary>
    public int score2;
    /// <summary>
    /// Bonus seconds that scoretime adds to f when clicked. It stays 0 until p3 first runs out, 3 s
    /// of game time into the first run.
    /// </summary>
    public int t = 0;
    /// <summary>
    /// One-second countdown; each time it runs out, one second is taken from f. The main menu
    /// resets it to 1, so the first tick of a new run comes a full second after New game.
    /// </summary>
    public float timer1 = 1f;
    public float timer4 = 0.1f;
    public float timer5 = 75f;
    public float p2 = 15f;
    /// <summary>
    /// Seconds until t is redrawn: 3 for the first draw, then 5 for every later one.
    /// </summary>
    public float p3 = 3f;
    public bool t3;
    /// <summary>
    /// Seconds left in the run, starting at 60. Spawning stops once it is down to 1, and the
    /// game-over screen appears below 1. Both Back buttons restore it to 60.
    /// </summary>
    public int f = 60;
    /// <summary>
    /// True while the main menu is shown. It starts true, and Start freezes time, so the game opens
    /// paused on the menu.
    /// </summary>
    public bool menu = true;
    public float t1 = 5f;
    public float q;
    public time12 t12;
    public GameObject na3;


    /// <summary>
    /// Advances three game-time countdowns. Time.deltaTime is scaled by Time.timeScale, so they all
    /// stand still while the menu or pause screen has time frozen. They keep running on the
    /// game-over screen, where timeScale is still 1.
    /// </summary>
    void Update()
    {
        // Every 5 s a new bonus replaces t, whether or not the previous one was collected.
        p3 -= Time.deltaTime;
        if (p3 < 0) {
            p3 = 5f; chislo3 = Random.Range (5, 15); t = chislo3;
        }
        // Objects appear only while more than 1 second remains: at f = 1 spawning stops, so
        // nothing new shows in the last second or on the game-over screen.
        if (f > 1) {
            px1 -= Time.deltaTime;
            if (px1 < 0) {
                // Random.Range(1, 29) yields 1 to 28, one value per nameN field, so GoS always
                // finds a matching branch.
                chislo = Random.Range (1, 29);
                GoS ();
                // px1 is set to the interval rather than increased by it, so any overshoot below
                // zero in this frame is dropped.
                px1 = pxplus;
            }
        }
        // f keeps falling below 0 after the run ends, because game over does not freeze time.
        // OnGUI clamps it back to 0 on each pass.
        timer1 -= Time.deltaTime;
        if (timer1 < 0) {
            f--;
            timer1 = 1f;
        }

    }

    /// <summary>
    /// Activates only the object whose number equals chislo and deactivates the other 27, so the
    /// previous object disappears even if it was not clicked. A value outside 1 to 28 changes
    /// nothing. A clicked object hides itself through its own handler, so the screen can stay empty
    /// until the next spawn.
    /// </summary>
    void  GoS() {
        if (chislo == 1) {
            name1.active = true; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 2) {
            name1.active = false; name2.active = true; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 3) {
            name1.active = false; name2.active = false; name3.active = true; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 4) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = true; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 5) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = true; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 6) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = true; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 7) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = true; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 8) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = true; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 9) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = true; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 10) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = true; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 11) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = true; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 12) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = true; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 13) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = true; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 14) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = true; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 15) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = true; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 16) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = true; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 17) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = true; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 18) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = true; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 19) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = true; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 20) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = true; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 21) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = true; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 22) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = true; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 23) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = true; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 24) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = true; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 25) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = true; name26.active = false; name27.active = false; name28.active = false; 
        } else if (chislo == 26) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = true; name27.active = false; name28.active = false; 
        } else if (chislo == 27) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = true; name28.active = false; 
        } else if (chislo == 28) {
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = true; 
        }
    }


    /// <summary>
    /// Freezes game time so the countdowns in Update do not run under the main menu.
    /// </summary>
    void Start(){
        Time.timeScale = 0f;
        // PlayerPrefs.GetInt returns 0 when no score has been saved yet, so a first run beats the
        // record with any positive score.
        score = PlayerPrefs.GetInt ("score");
    }


    /// <summary>
    /// Draws whichever screens the menu, pmenu and f flags select and handles their buttons. Unity
    /// calls it several times per frame, once per GUI event, so the resetting statements here
    /// repeat on every call while their screen is up. Screens can stack: the run labels keep
    /// drawing under the game-over button, because that block checks only f.
    /// </summary>
    void OnGUI() {
        // Color.blue / 100 divides all four components, alpha included, giving (0, 0, 0.01, 0.01),
        // so button backgrounds are almost invisible and the textures carry the look.
        GUI.backgroundColor = Color.blue / 100;
        if (menu) {
            // Read again on every call, so the label shows a record saved by the game-over Back
            // button as soon as the menu appears.
            int record = PlayerPrefs.GetInt ("score");
            // Restores the starting spawn interval, so the speed-up from clicks lasts only one
            // run.
            pxplus = 0.8f;
            if (GUI.Button (new Rect (Screen.width / 2 - 200, Screen.height / 2 + 5, 400, 200),exit)) {
                
                Time.timeScale = 0f;
                
                Application.Quit ();
            }
            GUI.Label (new Rect (0, 0, 400, 200), " Ваш рекорд : " + record, myGUIStyle2);
            // Hides all 28 objects so none stay visible or clickable behind the menu.
            name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
            // Holding timer1 at 1 while the menu is up makes the first second of the next run a
            // full second.
            timer1 = 1f;
            // New game only unfreezes time and leaves the menu; f and score2 already hold 60 and
            // 0, from their initial values or from the Back button that led here.
            if (GUI.Button (new Rect (Screen.width / 2 - 200, Screen.height / 3 - 100, 400, 200),newgame)) {
                Time.timeScale = 1;
                menu = false;
                
            }
        }
        // The Pause button is drawn only while seconds remain; once f is 0, only the game-over
        // Back button leaves the run. With bool operands, & gives the same result as && here, but
        // it evaluates both sides.
        if (!menu & f > 0) {
            if (GUI.Button (new Rect (Screen.width - 100, 0, 100, 100), pause)) {
                // Freezing time stops spawning and the countdown until Resume or Back.
                Time.timeScale = 0f;
                
                pmenu = true;
            }
        }
        if (!menu & !pmenu) {
            
            // The fonts are set on each pass during play, and the change persists in the skin, so
            // the menus drawn later also use them.
            GUI.skin.label.font = GUI.skin.box.font = GUI.skin.button.font = font;
            GUI.skin.button.fontSize = fontSize;

            
            // Run score near the top centre; the next label shows the remaining seconds at the top
            // left.
            GUI.Label (new Rect (Screen.width / 2 - 58, 0, 400, 200), "  " + score2, myGUIStyle);

            GUI.Label (new Rect (0, 0, 400, 200), "  " + f, myGUIStyle);
        }
        {
            // Pause screen: each button leaves it, and Back and Exit keep time frozen.
            if (pmenu) {
                if (GUI.Button (new Rect (Screen.width / 2 - 185, Screen.height / 2 - 250, 400, 200),rusume)) {
                    Time.timeScale = 1;
                    pmenu = false;
                }
                // Back from the pause screen discards the run: score2 is zeroed without being
                // compared with the best score, so a run abandoned this way never sets a record.
                if (GUI.Button (new Rect (Screen.width / 2 - 190, Screen.height / 2 - 90, 440, 200),back)) {
                    
                    score2 = 0;
                    f = 60;
                    Time.timeScale = 0f;
                    pmenu = false;
                    menu = true;
                }
                if (GUI.Button (new Rect (Screen.width / 2 - 200, Screen.height / 2 + 40, 400, 200),exit)) {
                    Time.timeScale = 0f;
                    Application.Quit ();
                }
            }
            // Game-over screen, shown whenever fewer than 1 second remains. Its clamp, interval
            // reset and hiding repeat on every call until Back is pressed, which also hides the
            // object GoS last showed.
            if (f < 1) {
                f = 0;
                pxplus = 0.8f;
                name1.active = false; name2.active = false; name3.active = false; name4.active = false; name5.active = false; name6.active = false; name7.active = false; name8.active = false; name9.active = false; name10.active = false; name11.active = false; name12.active = false; name13.active = false; name14.active = false; name15.active = false; name16.active = false; name17.active = false; name18.active = false; name19.active = false; name20.active = false; name21.active = false; name22.active = false; name23.active = false; name24.active = false; name25.active = false; name26.active = false; name27.active = false; name28.active = false; 
                // Closing a finished run is the only place the record is updated.
                if (GUI.Button (new Rect (Screen.width / 2 - 190, Screen.height / 2 - 80, 400, 200),back)) {
                    q = 1f;
                    // A strictly greater score is required, so tying the record writes nothing;
                    // Save writes the prefs out at once rather than waiting for the application to
                    // quit.
                    if (score < score2) {
                        score = score2;
                        PlayerPrefs.SetInt ("score", score); PlayerPrefs.Save ();
                    }
                    

                    // Returns to the frozen main menu with a fresh 60-second run and zero points,
                    // as at start-up.
                    Time.timeScale = 0f;
                    menu = true;
                    score2 = 0;
                    f = 60;
                }

            }
        }
    }

    
}
