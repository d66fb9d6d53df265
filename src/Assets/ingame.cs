/*
 * Runs one AR race whose cars are chosen by scanned card names. Start resets the lists and the HUD
 * and, in the notrackAR scene, switches on the card target named by others.nomap; Update then
 * keeps objtnomap attached to that card, shows either the play button or the scan prompt, and
 * refreshes the standings. The public startit call activates the cars named in others.values,
 * places each on a grid slot and, for a lone player, adds one opponent. Cars stay kinematic until
 * three seconds after startit, and the standings only run once the ExecuteAfterTime coroutine sets
 * racestart to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// Start, Update and startit dereference the inspector references below directly, so every one they
/// touch must be assigned in the scene. The lists Cars, CarsSprite, bt and et are filled in step by
/// startit, so one index names one racer across all four of them.
/// </summary>
public class ingame : MonoBehaviour
{
    /// <summary>
    /// Cars for the card names cards01 to cards10. startit copies them into c1..c10 and activates
    /// only the picked ones. Update clears isKinematic on all ten once the countdown passes three
    /// seconds, whether or not they were picked.
    /// </summary>
    public GameObject ca1;
    public GameObject ca2;
    public GameObject ca3;
    public GameObject ca4;
    public GameObject ca5;
    public GameObject ca6;
    public GameObject ca7;
    public GameObject ca8;
    public GameObject ca9;
    public GameObject ca10;

    /// <summary>
    /// Cars for the card names cards01b to cards10b, handled through cb1..cb10 in the same way as
    /// ca1..ca10. They reuse the sprites img01 to img10, so a b card shows the same standings
    /// picture as its plain counterpart.
    /// </summary>
    public GameObject cab1;
    public GameObject cab2;
    public GameObject cab3;
    public GameObject cab4;
    public GameObject cab5;
    public GameObject cab6;
    public GameObject cab7;
    public GameObject cab8;
    public GameObject cab9;
    public GameObject cab10;

    /// <summary>
    /// Opponent cars. Update and startit index musuh[0] to musuh[9] directly, so the array must
    /// hold at least ten entries. Only musuh[7] is ever put into a race, and only when a single
    /// player races.
    /// </summary>
    public GameObject[] musuh;


    /// <summary>
    /// Working references to ca1..ca10, assigned in startit before any of them is read. Every
    /// branch there copies the same ca field, so c1 always ends up as ca1, c2 as ca2, and so on.
    /// </summary>
    private GameObject c1;
    private GameObject c2;
    private GameObject c3;
    private GameObject c4;
    private GameObject c5;
    private GameObject c6;
    private GameObject c7;
    private GameObject c8;
    private GameObject c9;
    private GameObject c10;

    private GameObject cb1;
    private GameObject cb2;
    private GameObject cb3;
    private GameObject cb4;
    private GameObject cb5;
    private GameObject cb6;
    private GameObject cb7;
    private GameObject cb8;
    private GameObject cb9;
    private GameObject cb10;

    /// <summary>
    /// In the LoadAR scene, startit deactivates imgTarget02 when the map is Mapa and imgTarget01
    /// when it is Mapb, so only the target for the chosen map stays active.
    /// </summary>
    public GameObject imgTarget01;
    public GameObject imgTarget02;

    /// <summary>
    /// Play button. Update shows it only while tracks is rendered. Once the race begins,
    /// ExecuteAfterTime moves it to x = 30000 so that it no longer appears, even though Update
    /// keeps switching it back on.
    /// </summary>
    public GameObject pbtn;
    /// <summary>
    /// Grid anchors, filled in startit from the a or b set below. pos0201 and pos0202 are the two
    /// slots for a two-car field, and pos0301 to pos0303 are the slots for three cars. pos0101 only
    /// supplies the height shared by every slot.
    /// </summary>
    private GameObject pos0101;
    private GameObject pos0201;
    private GameObject pos0202;
    private GameObject pos0301;
    private GameObject pos0302;
    private GameObject pos0303;


    /// <summary>
    /// Anchor set used for Mapa in LoadAR and for every scene other than LoadAR.
    /// </summary>
    public GameObject pos0101a;
    public GameObject pos0201a;
    public GameObject pos0202a;
    public GameObject pos0301a;
    public GameObject pos0302a;
    public GameObject pos0303a;

    /// <summary>
    /// Anchor set used only when the scene is LoadAR and the map is Mapb.
    /// </summary>
    public GameObject pos0101b;
    public GameObject pos0201b;
    public GameObject pos0202b;
    public GameObject pos0301b;
    public GameObject pos0302b;
    public GameObject pos0303b; 

    /// <summary>
    /// Standings pictures indexed by card number. img01 is added to CarsSprite for both cards01 and
    /// cards01b, and the same holds for each other number.
    /// </summary>
    public Sprite img01;
    public Sprite img02;
    public Sprite img03;
    public Sprite img04;
    public Sprite img05;
    public Sprite img06;
    public Sprite img07;
    public Sprite img08;
    public Sprite img09;
    public Sprite img10;

    /// <summary>
    /// Pictures for the opponents, indexed like musuh. startit reads only musuhimg[7].
    /// </summary>
    public Sprite[] musuhimg;


    /// <summary>
    /// Standings slots for first, second and third place. At the start, setPrefab fills them in
    /// grid order. Afterwards Update overwrites each one with the sprite of the racer currently
    /// holding that place.
    /// </summary>
    public GameObject image01;
    public GameObject image02;
    public GameObject image03;

    /// <summary>
    /// Place labels. They stay empty until ExecuteAfterTime writes 1st and 2nd, and 3rd as well
    /// when three racers start.
    /// </summary>
    public Text Txt01;
    public Text Txt02;
    public Text Txt03;

    /// <summary>
    /// Lap labels, one per standings slot. Update writes "Lap n" into them, or "FINISH" once the
    /// racer shown in that slot has passed lap 6.
    /// </summary>
    public Text laps01;
    public Text laps02;
    public Text laps03;

    /// <summary>
    /// Scan prompt. Start chooses its message from others.selectednum. Update shows its game object
    /// only while tracks is not rendered, which is the reverse of pbtn.
    /// </summary>
    public Text scaner;

    public GameObject kamreview;
    public GameObject imgTgt;

    /// <summary>
    /// The isVisible flag of this object's Renderer drives pbtn and scaner every frame. The flag is
    /// true while any camera draws the renderer.
    /// </summary>
    public GameObject tracks;

    /// <summary>
    /// Card targets for the no-track scenes. In notrackAR, Start activates the one named by
    /// others.nomap, for both the plain and the b name, and Update parents objtnomap under it for
    /// plain names.
    /// </summary>
    public GameObject tgtnomap01;
    public GameObject tgtnomap02;
    public GameObject tgtnomap03;
    public GameObject tgtnomap04;
    public GameObject tgtnomap05;
    public GameObject tgtnomap06;
    public GameObject tgtnomap07;
    public GameObject tgtnomap08;
    public GameObject tgtnomap09;
    public GameObject tgtnomap10;

    /// <summary>
    /// Targets that Update uses for b card names. Start does not switch these on; for a b name it
    /// activates the plain target with the same number instead.
    /// </summary>
    public GameObject tgtnomap01b;
    public GameObject tgtnomap02b;
    public GameObject tgtnomap03b;
    public GameObject tgtnomap04b;
    public GameObject tgtnomap05b;
    public GameObject tgtnomap06b;
    public GameObject tgtnomap07b;
    public GameObject tgtnomap08b;
    public GameObject tgtnomap09b;
    public GameObject tgtnomap10b;

    /// <summary>
    /// Shown just before the Escape key loads MainMenu. back loads the same scene without showing
    /// it.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Each frame in a no-track scene, this object is reparented under the card target named by
    /// others.nomap and moved onto that target's position.
    /// </summary>
    public GameObject objtnomap;

	/// <summary>
	/// Racers in the order they entered: player cards in the order of others.values, then the
	/// opponent when a single player races. Update reads Cars[0] to Cars[2], and that index is also
	/// the racer's index in CarsSprite, bt, et and c.
	/// </summary>
	public List<GameObject> Cars = new List<GameObject>();
	private List<Sprite> CarsSprite = new List<Sprite>();
	/// <summary>
	/// Brake and engine torque of each racer, read once in startit and kept parallel to Cars. For
	/// the opponent, et holds the randomised engine torque.
	/// </summary>
	private List<float> bt = new List<float>();
	private List<float> et = new List<float>();

	/// <summary>
	/// Index in Cars of the current leader. Update writes it only when two or three racers start,
	/// never in single-player mode.
	/// </summary>
	public int c;
	public int y;
    /// <summary>
    /// SAICSmartAICar components of c1..c10. startit reads them for every car, picked or not, so
    /// each of these cars must carry that component.
    /// </summary>
    private SAICSmartAICar playerScriptc1;
    private SAICSmartAICar playerScriptc2;
    private SAICSmartAICar playerScriptc3;
    private SAICSmartAICar playerScriptc4;
    private SAICSmartAICar playerScriptc5;
    private SAICSmartAICar playerScriptc6;
    private SAICSmartAICar playerScriptc7;
    private SAICSmartAICar playerScriptc8;
    private SAICSmartAICar playerScriptc9;
    private SAICSmartAICar playerScriptc10;

    private SAICSmartAICar playerScriptcb1;
    private SAICSmartAICar playerScriptcb2;
    private SAICSmartAICar playerScriptcb3;
    private SAICSmartAICar playerScriptcb4;
    private SAICSmartAICar playerScriptcb5;
    private SAICSmartAICar playerScriptcb6;
    private SAICSmartAICar playerScriptcb7;
    private SAICSmartAICar playerScriptcb8;
    private SAICSmartAICar playerScriptcb9;
    private SAICSmartAICar playerScriptcb10;

    /// <summary>
    /// Filled by startit from musuh[0..9]. It must already be at least ten long, because it is
    /// written by index rather than resized.
    /// </summary>
    public SAICSmartAICar[] musuhplayerScriptc;

    public GameObject gate;
    public SAICWaypointsContainer wp01;
    public SAICWaypointsContainer wp02;
    public SAICWaypointsContainer wp03;
    /// <summary>
    /// Seconds since the last three-racer standings refresh. It is reset to 0 each time it reaches
    /// 1.
    /// </summary>
    private float timer = 0.0f;
    /// <summary>
    /// Seconds since startit. It grows each frame while starting is true and is never reset here.
    /// From 3 onward, Update releases every car's Rigidbody on every frame.
    /// </summary>
    public float timers = 0.0f;
    private bool starting = false;
    /// <summary>
    /// 0 until ExecuteAfterTime runs and 1 afterwards. Update computes standings only while it is
    /// 1.
    /// </summary>
    private int racestart = 0;
    public Transform kamera;

    /// <summary>
    /// True when a three-racer refresh is due. It starts true, so the first frame after racestart
    /// becomes 1 refreshes at once rather than waiting a second.
    /// </summary>
    private bool position = true;

    /// <summary>
    /// Switched on by startit when the race countdown begins.
    /// </summary>
    public GameObject greenlight;

    /// <summary>
    /// Resets race state when the scene loads. The four lists are recreated even though their field
    /// initialisers already built them, and the HUD text fields are cleared so standings appear
    /// only after the race begins.
    /// </summary>
    void Start()
    {

        racestart = 0;
        Cars = new List<GameObject>();
        CarsSprite = new List<Sprite>();
        bt = new List<float>();
        et = new List<float>();



        // The scene name decides which card-target logic runs. notrackAR activates a target here;
        // LoadAR and other scenes leave all targets as they are.
        Scene currentScene = SceneManager.GetActiveScene();
        string sceneName = currentScene.name;

        // One selected card gets one message and two or more get another. A selectednum of 0 or
        // less leaves the prompt text as set in the scene.
        if (others.selectednum == 1)
        {
            scaner.text = "Jangan menggeser kartu\n kartu digunakan sebagai track";
        }
        if (others.selectednum >= 2)
        {
            scaner.text = "Scan kartu terakhir\n untuk digunakan sebagai track";
        }

        Txt01.text = string.Empty;
        Txt02.text = string.Empty;
        Txt03.text = string.Empty;

        laps01.text = string.Empty;
        laps02.text = string.Empty;
        laps03.text = string.Empty;

        // Plain and b names map to the same plain target here. For example, both cards03 and
        // cards03b switch on tgtnomap03. The names are distinct, so at most one branch runs.
        // notrackAR2 and notrackAR3 skip this step, although Update still tracks cards in them.
        if (sceneName == "notrackAR")
        {
            if (others.nomap == "cards01" || others.nomap == "cards01b")
            {
                tgtnomap01.SetActive(true);
            }

            if (others.nomap == "cards02" || others.nomap == "cards02b")
            {
                tgtnomap02.SetActive(true);
            }

            if (others.nomap == "cards03" || others.nomap == "cards03b")
            {
                tgtnomap03.SetActive(true);
            }

            if (others.nomap == "cards04" || others.nomap == "cards04b")
            {
                tgtnomap04.SetActive(true);
            }

            if (others.nomap == "cards05" || others.nomap == "cards05b")
            {
                tgtnomap05.SetActive(true);
            }
            if (others.nomap == "cards06" || others.nomap == "cards06b")
            {
                tgtnomap06.SetActive(true);
            }

            if (others.nomap == "cards07" || others.nomap == "cards07b")
            {
                tgtnomap07.SetActive(true);
            }

            if (others.nomap == "cards08" || others.nomap == "cards08b")
            {
                tgtnomap08.SetActive(true);
            }

            if (others.nomap == "cards09" || others.nomap == "cards09b")
            {
                tgtnomap09.SetActive(true);
            }

            if (others.nomap == "cards10" || others.nomap == "cards10b")
            {
                tgtnomap10.SetActive(true);
            }
        }

        if (sceneName == "LoadAR")
        {
        }
    }

    /// <summary>
    /// Teleports car cp to PosSlct and puts img into the Image component found on image, so image
    /// must carry a UI Image. Only the position changes; rotation and velocity are left as they
    /// were. startit calls it once per racer, so grid slot i and standings slot i show the same
    /// car.
    /// </summary>
    void setPrefab(GameObject cp, Vector3 PosSlct, GameObject image, Sprite img)
    {
        // posisikan mobil
        cp.transform.position = PosSlct;
        image.GetComponent<Image>().sprite = img;
    }

    /// <summary>
    /// Runs every frame in this fixed order: the start countdown and physics release, the Escape
    /// key, card tracking in the no-track scenes, play-button and prompt visibility, and finally
    /// the standings once racestart is 1.
    /// </summary>
    void Update()
    {

        Scene currentScene = SceneManager.GetActiveScene();
        string sceneName = currentScene.name;

        // starting is set only by startit, so timers stays at 0 until the race is started.
        if (starting)
        {
            timers += Time.deltaTime;
        }
        // With frames of 0.02 s, this condition first holds about 150 frames after startit and
        // then holds on every frame after that. All thirty player cars and all ten opponents are
        // made non-kinematic each time, including cars that were never activated.
        if (timers >= 3)
        {
            ca1.GetComponent<Rigidbody>().isKinematic = false;
            ca2.GetComponent<Rigidbody>().isKinematic = false;
            ca3.GetComponent<Rigidbody>().isKinematic = false;
            ca4.GetComponent<Rigidbody>().isKinematic = false;
            ca5.GetComponent<Rigidbody>().isKinematic = false;
            ca6.GetComponent<Rigidbody>().isKinematic = false;
            ca7.GetComponent<Rigidbody>().isKinematic = false;
            ca8.GetComponent<Rigidbody>().isKinematic = false;
            ca9.GetComponent<Rigidbody>().isKinematic = false;
            ca10.GetComponent<Rigidbody>().isKinematic = false;

            cab1.GetComponent<Rigidbody>().isKinematic = false;
            cab2.GetComponent<Rigidbody>().isKinematic = false;
            cab3.GetComponent<Rigidbody>().isKinematic = false;
            cab4.GetComponent<Rigidbody>().isKinematic = false;
            cab5.GetComponent<Rigidbody>().isKinematic = false;
            cab6.GetComponent<Rigidbody>().isKinematic = false;
            cab7.GetComponent<Rigidbody>().isKinematic = false;
            cab8.GetComponent<Rigidbody>().isKinematic = false;
            cab9.GetComponent<Rigidbody>().isKinematic = false;
            cab10.GetComponent<Rigidbody>().isKinematic = false;

            musuh[0].GetComponent<Rigidbody>().isKinematic = false;
            musuh[1].GetComponent<Rigidbody>().isKinematic = false;
            musuh[2].GetComponent<Rigidbody>().isKinematic = false;
            musuh[3].GetComponent<Rigidbody>().isKinematic = false;
            musuh[4].GetComponent<Rigidbody>().isKinematic = false;
            musuh[5].GetComponent<Rigidbody>().isKinematic = false;
            musuh[6].GetComponent<Rigidbody>().isKinematic = false;
            musuh[7].GetComponent<Rigidbody>().isKinematic = false;
            musuh[8].GetComponent<Rigidbody>().isKinematic = false;
            musuh[9].GetComponent<Rigidbody>().isKinematic = false;

        }

        // The loading overlay is activated before the scene load is requested, so it appears while
        // MainMenu loads.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            loading.SetActive(true);
            Application.LoadLevel("MainMenu");
        }

        // Each branch sets the parent before moving the object. Assigning transform.parent keeps
        // the current world pose, and the position write then snaps objtnomap onto the target's
        // origin. Repeating this every frame keeps it glued to the card. If others.nomap matches
        // no branch, objtnomap stays where it was.
        if (sceneName == "notrackAR" || sceneName == "notrackAR2" || sceneName == "notrackAR3")
        {
            // Every branch assigns x, y and z before tgtpos is read, which C# requires for this
            // local struct. If no branch matches, tgtpos is never read.
            Vector3 tgtpos;

            if (others.nomap == "cards01")
            {
                objtnomap.transform.parent = tgtnomap01.transform;
                tgtpos.x = tgtnomap01.transform.position.x;
                tgtpos.y = tgtnomap01.transform.position.y;
                tgtpos.z = tgtnomap01.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards02")
            {
                objtnomap.transform.parent = tgtnomap02.transform;
                tgtpos.x = tgtnomap02.transform.position.x;
                tgtpos.y = tgtnomap02.transform.position.y;
                tgtpos.z = tgtnomap02.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards03")
            {
                objtnomap.transform.parent = tgtnomap03.transform;
                tgtpos.x = tgtnomap03.transform.position.x;
                tgtpos.y = tgtnomap03.transform.position.y;
                tgtpos.z = tgtnomap03.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            // Only the cards04 branch also re-activates its target on each frame.
            if (others.nomap == "cards04")
            {
                tgtnomap04.SetActive(true);
                objtnomap.transform.parent = tgtnomap04.transform;
                tgtpos.x = tgtnomap04.transform.position.x;
                tgtpos.y = tgtnomap04.transform.position.y;
                tgtpos.z = tgtnomap04.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards05")
            {
                objtnomap.transform.parent = tgtnomap05.transform;
                tgtpos.x = tgtnomap05.transform.position.x;
                tgtpos.y = tgtnomap05.transform.position.y;
                tgtpos.z = tgtnomap05.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }
            if (others.nomap == "cards06")
            {
                objtnomap.transform.parent = tgtnomap06.transform;
                tgtpos.x = tgtnomap06.transform.position.x;
                tgtpos.y = tgtnomap06.transform.position.y;
                tgtpos.z = tgtnomap06.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }
            if (others.nomap == "cards07")
            {
                objtnomap.transform.parent = tgtnomap07.transform;
                tgtpos.x = tgtnomap07.transform.position.x;
                tgtpos.y = tgtnomap07.transform.position.y;
                tgtpos.z = tgtnomap07.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards08")
            {
                objtnomap.transform.parent = tgtnomap08.transform;
                tgtpos.x = tgtnomap08.transform.position.x;
                tgtpos.y = tgtnomap08.transform.position.y;
                tgtpos.z = tgtnomap08.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards09")
            {
                objtnomap.transform.parent = tgtnomap09.transform;
                tgtpos.x = tgtnomap09.transform.position.x;
                tgtpos.y = tgtnomap09.transform.position.y;
                tgtpos.z = tgtnomap09.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards10")
            {
                objtnomap.transform.parent = tgtnomap10.transform;
                tgtpos.x = tgtnomap10.transform.position.x;
                tgtpos.y = tgtnomap10.transform.position.y;
                tgtpos.z = tgtnomap10.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            // For b names, Update follows the b targets, while Start activated the plain target
            // with the same number.
            if (others.nomap == "cards01b")
            {
                objtnomap.transform.parent = tgtnomap01b.transform;
                tgtpos.x = tgtnomap01b.transform.position.x;
                tgtpos.y = tgtnomap01b.transform.position.y;
                tgtpos.z = tgtnomap01b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards02b")
            {
                objtnomap.transform.parent = tgtnomap02b.transform;
                tgtpos.x = tgtnomap02b.transform.position.x;
                tgtpos.y = tgtnomap02b.transform.position.y;
                tgtpos.z = tgtnomap02b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards03b")
            {
                objtnomap.transform.parent = tgtnomap03b.transform;
                tgtpos.x = tgtnomap03b.transform.position.x;
                tgtpos.y = tgtnomap03b.transform.position.y;
                tgtpos.z = tgtnomap03b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards04b")
            {
                objtnomap.transform.parent = tgtnomap04b.transform;
                tgtpos.x = tgtnomap04b.transform.position.x;
                tgtpos.y = tgtnomap04b.transform.position.y;
                tgtpos.z = tgtnomap04b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards05b")
            {
                objtnomap.transform.parent = tgtnomap05b.transform;
                tgtpos.x = tgtnomap05b.transform.position.x;
                tgtpos.y = tgtnomap05b.transform.position.y;
                tgtpos.z = tgtnomap05b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards06b")
            {
                objtnomap.transform.parent = tgtnomap06b.transform;
                tgtpos.x = tgtnomap06b.transform.position.x;
                tgtpos.y = tgtnomap06b.transform.position.y;
                tgtpos.z = tgtnomap06b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards07b")
            {
                objtnomap.transform.parent = tgtnomap07b.transform;
                tgtpos.x = tgtnomap07b.transform.position.x;
                tgtpos.y = tgtnomap07b.transform.position.y;
                tgtpos.z = tgtnomap07b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards08b")
            {
                objtnomap.transform.parent = tgtnomap08b.transform;
                tgtpos.x = tgtnomap08b.transform.position.x;
                tgtpos.y = tgtnomap08b.transform.position.y;
                tgtpos.z = tgtnomap08b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards09b")
            {
                objtnomap.transform.parent = tgtnomap09b.transform;
                tgtpos.x = tgtnomap09b.transform.position.x;
                tgtpos.y = tgtnomap09b.transform.position.y;
                tgtpos.z = tgtnomap09b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }

            if (others.nomap == "cards10b")
            {
                objtnomap.transform.parent = tgtnomap10b.transform;
                tgtpos.x = tgtnomap10b.transform.position.x;
                tgtpos.y = tgtnomap10b.transform.position.y;
                tgtpos.z = tgtnomap10b.transform.position.z;
                objtnomap.transform.position = tgtpos;
            }
        }

        // The two opposite tests give exactly one outcome per frame: when the track is drawn, the
        // play button shows and the scan prompt hides; otherwise the reverse.
        if (tracks.GetComponent<Renderer>().isVisible)
        {
            pbtn.SetActive(true);
            scaner.gameObject.SetActive(false);
        }
        if (!(tracks.GetComponent<Renderer>().isVisible))
        {
            pbtn.SetActive(false);
            scaner.gameObject.SetActive(true);
        }

        // Cars and CarsSprite are filled synchronously in startit, and racestart becomes 1 only
        // afterwards, so the indexes read below exist by the time this block runs.
        if (racestart == 1)
        {
            // Single-player mode: Cars[0] is the player and Cars[1] is the opponent added in
            // startit. The car with more waypoints passed takes slot one and the other takes slot
            // two. For example, with counts of 10 and 8, the first and fourth blocks run. With
            // equal counts, no block runs and the slots keep their previous pictures and text.
            if (others.selectednum == 1)
            {
                SAICSmartAICar pc0 = Cars[0].GetComponent<SAICSmartAICar>();
                SAICSmartAICar pc1 = Cars[1].GetComponent<SAICSmartAICar>();

                if (pc0.totalWaypointPassed > pc1.totalWaypointPassed )
                {
                    image01.GetComponent<Image>().sprite = CarsSprite[0];
                    // Shows "Lap n" for any lap of 0 or more, then overwrites it with FINISH when
                    // the lap exceeds 6, so lap 7 reads FINISH. A negative lap leaves the label
                    // unchanged.
                    if (pc0.lap >= 0)
                    {
                        laps01.text = "Lap " + pc0.lap.ToString();
                    }
                    if (pc0.lap > 6)
                    {
                        laps01.text = "FINISH";
                    }
                }
                if (pc0.totalWaypointPassed < pc1.totalWaypointPassed)
                {
                    image02.GetComponent<Image>().sprite = CarsSprite[0];
                    if (pc0.lap >= 0)
                    {
                        laps02.text = "Lap " + pc0.lap.ToString();
                    }
                    if (pc0.lap > 6)
                    {
                        laps02.text = "FINISH";
                    }
                }

                if (pc1.totalWaypointPassed > pc0.totalWaypointPassed)
                {
                    image01.GetComponent<Image>().sprite = CarsSprite[1];
                    if (pc1.lap >= 0)
                    {
                        laps01.text = "Lap " + pc1.lap.ToString();
                    }
                    if (pc1.lap > 6)
                    {
                        laps01.text = "FINISH";
                    }
                }
                if ( pc1.totalWaypointPassed < pc0.totalWaypointPassed)
                {
                    image02.GetComponent<Image>().sprite = CarsSprite[1];
                    if (pc1.lap >= 0)
                    {
                        laps02.text = "Lap " + pc1.lap.ToString();
                    }
                    if (pc1.lap > 6)
                    {
                        laps02.text = "FINISH";
                    }
                   
                }
            } // akhir otherselectednum 1

			// Two players race with no opponent. The comparison is the same as in single-player
			// mode, and the leader's index in Cars is also stored in c.
			if (others.selectednum == 2) 
			{
				SAICSmartAICar pc0 = Cars[0].GetComponent<SAICSmartAICar>();
				SAICSmartAICar pc1 = Cars[1].GetComponent<SAICSmartAICar>();
			
				if (pc0.totalWaypointPassed > pc1.totalWaypointPassed )
				{
					 c = 0;
					image01.GetComponent<Image>().sprite = CarsSprite[0];
					if (pc0.lap >= 0)
					{
						laps01.text = "Lap " + pc0.lap.ToString();
					}
					if (pc0.lap > 6)
					{
						laps01.text = "FINISH";
					}
				}
				if (pc0.totalWaypointPassed < pc1.totalWaypointPassed)
				{
					image02.GetComponent<Image>().sprite = CarsSprite[0];
					if (pc0.lap >= 0)
					{
						laps02.text = "Lap " + pc0.lap.ToString();
					}
					if (pc0.lap > 6)
					{
						laps02.text = "FINISH";
					}
				}
			
				if (pc1.totalWaypointPassed > pc0.totalWaypointPassed)
				{
				   c = 1;
					image01.GetComponent<Image>().sprite = CarsSprite[1];
					if (pc1.lap >= 0)
					{
						laps01.text = "Lap " + pc1.lap.ToString();
					}
					if (pc1.lap > 6)
					{
						laps01.text = "FINISH";
					}
				}
				if ( pc1.totalWaypointPassed < pc0.totalWaypointPassed)
				{
					image02.GetComponent<Image>().sprite = CarsSprite[1];
					if (pc1.lap >= 0)
					{
						laps02.text = "Lap " + pc1.lap.ToString();
					}
					if (pc1.lap > 6)
					{
						laps02.text = "FINISH";
					}
				}
			}// akhir otherselectednum 2

			// With three racers, the standings refresh at most once per second instead of every
			// frame. The timer accumulates until it reaches 1, then position allows one refresh
			// and is cleared again.
			if (others.selectednum == 3) 
			{
				timer += Time.deltaTime;
				if (timer >= 1.0f)
				{
					position = true;
					timer = 0f;
				}

				if (position)
				{
					position = false;

					// waktu update ranking per detik

					SAICSmartAICar pc0 = Cars[0].GetComponent<SAICSmartAICar>();
					SAICSmartAICar pc1 = Cars[1].GetComponent<SAICSmartAICar>();
					SAICSmartAICar pc2 = Cars[2].GetComponent<SAICSmartAICar>();

					// Each score is the car's totalWaypointPassed less its dist divided by 1000.
					// All comparisons below are strict, so a tie between scores leaves the
					// affected slots unchanged until a later refresh.
					float po0 = pc0.totalWaypointPassed - (pc0.dist / 1000);
					float po1 = pc1.totalWaypointPassed - (pc1.dist / 1000);
					float po2 = pc2.totalWaypointPassed - (pc2.dist / 1000);




					// First place goes to the strictly largest score. The else-if chain lets at
					// most one car claim slot one.
					if (po0 > po1 && po0 > po2)
				{
					c = 0;
					image01.GetComponent<Image>().sprite = CarsSprite[0];
					if (pc0.lap >= 0)
					{
						laps01.text = "Lap " + pc0.lap.ToString();
					}
					if (pc0.lap > 6)
					{
						laps01.text = "FINISH";
					}
				}
					else if (po1 > po0 && po1 > po2)
				{
						c = 1;
						image01.GetComponent<Image>().sprite = CarsSprite[1];
						if (pc1.lap >= 0)
						{
							laps01.text = "Lap " + pc1.lap.ToString();
						}
						if (pc1.lap > 6)
						{
							laps01.text = "FINISH";
						}
				}
					else if (po2 > po0 && po2 > po1)
				{
					c = 2;
					image01.GetComponent<Image>().sprite = CarsSprite[2];
					if (pc2.lap >= 0)
					{
						laps01.text = "Lap " + pc2.lap.ToString();
					}
					if (pc2.lap > 6)
					{
						laps01.text = "FINISH";
					}
				}

				// This group and the one that follows together cover all six strict orderings of
				// the middle car, and across both groups at most one branch runs. For example,
				// with scores 11.7, 11.2 and 10.9, only "po1 < po0 && po1 > po2" in the second
				// group holds, so car 1 is shown second.
				if (po0 > po1 && po0 < po2)
				{
					image02.GetComponent<Image>().sprite = CarsSprite[0];
					if (pc0.lap >= 0)
					{
						laps02.text = "Lap " + pc0.lap.ToString();
					}
					if (pc0.lap > 6)
					{
						laps02.text = "FINISH";
					}
				}
						else if (po1 > po0 && po1 < po2)
				{
					image02.GetComponent<Image>().sprite = CarsSprite[1];
					if (pc1.lap >= 0)
					{
						laps02.text = "Lap " + pc1.lap.ToString();
					}
					if (pc1.lap > 6)
					{
						laps02.text = "FINISH";
					}
				}
						else if (po2 > po0 && po2 < po1)
				{
					image02.GetComponent<Image>().sprite = CarsSprite[2];
					if (pc2.lap >= 0)
					{
						laps02.text = "Lap " + pc2.lap.ToString();
					}
					if (pc2.lap > 6)
					{
						laps02.text = "FINISH";
					}
				}

					if (po0 < po1 && po0 > po2)
				{
						image02.GetComponent<Image>().sprite = CarsSprite[0];
						if (pc0.lap >= 0)
						{
							laps02.text = "Lap " + pc0.lap.ToString();
						}
						if (pc0.lap > 6)
						{
							laps02.text = "FINISH";
						}
				}
					else if (po1 < po0 && po1 > po2)
				{
						image02.GetComponent<Image>().sprite = CarsSprite[1];
						if (pc1.lap >= 0)
						{
							laps02.text = "Lap " + pc1.lap.ToString();
						}
						if (pc1.lap > 6)
						{
							laps02.text = "FINISH";
						}
				}
					else if (po2 < po0 && po2 > po1)
				{
						image02.GetComponent<Image>().sprite = CarsSprite[2];
						if (pc2.lap >= 0)
						{
							laps02.text = "Lap " + pc2.lap.ToString();
						}
						if (pc2.lap > 6)
						{
							laps02.text = "FINISH";
						}
				}

					// Last place goes to the strictly smallest score. With the example scores
					// 11.7, 11.2 and 10.9, car 2 lands in slot three.
					if (po0 < po1 && po0 < po2)
				{
					image03.GetComponent<Image>().sprite = CarsSprite[0];
					if (pc0.lap >= 0)
					{
						laps03.text = "Lap " + pc0.lap.ToString() ;
					}
					if (pc0.lap > 6)
					{
						laps03.text = "FINISH";
					}
				}
					else if (po1 < po0 && po1 < po2)
				{
					image03.GetComponent<Image>().sprite = CarsSprite[1];
					if (pc1.lap >= 0)
					{
						laps03.text = "Lap " + pc1.lap.ToString() ;
					}
					if (pc1.lap > 6)
					{
						laps03.text = "FINISH";
					}
				}
					else if (po2 < po0 && po2 < po1)
				{
					image03.GetComponent<Image>().sprite = CarsSprite[2];
					if (pc2.lap >= 0)
					{
						laps03.text = "Lap " + pc2.lap.ToString();
					}
					if (pc2.lap > 6)
					{
						laps03.text = "FINISH";
					}
				}
				}
			}// akhir otherselectednum 3
        }
    }


		// waktu player bergerak
		public void startit()
		{
			// Setting starting makes Update accumulate timers; the cars are released three seconds
			// later.
			starting = true;
            greenlight.SetActive(true);

            Scene currentScene = SceneManager.GetActiveScene();
            string sceneName = currentScene.name;
            Debug.Log("sceneName " + sceneName);
            Debug.Log("map Name " + others.map);

            // In LoadAR, others.map must be Mapa or Mapb. Only those two branches assign c1..cb10
            // and the pos anchors that the component reads and positions below depend on.
            if (sceneName == "LoadAR")
            {
                if (others.map == "Mapa")
                {
                    imgTarget02.SetActive(false);

                    c1 = ca1;
                    c2 = ca2;
                    c3 = ca3;
                    c4 = ca4;
                    c5 = ca5;
                    c6 = ca6;
                    c7 = ca7;
                    c8 = ca8;
                    c9 = ca9;
                    c10 = ca10;
                    cb1 = cab1;
                    cb2 = cab2;
                    cb3 = cab3;
                    cb4 = cab4;
                    cb5 = cab5;
                    cb6 = cab6;
                    cb7 = cab7;
                    cb8 = cab8;
                    cb9 = cab9;
                    cb10 = cab10;
                    //Postion
                    pos0101 = pos0101a;
                    pos0201 = pos0201a;
                    pos0202 = pos0202a;
                    pos0301 = pos0301a;
                    pos0302 = pos0302a;
                    pos0303 = pos0303a;
                }
                if (others.map == "Mapb")
                {
                    imgTarget01.SetActive(false);

                    c1 = ca1;
                    c2 = ca2;
                    c3 = ca3;
                    c4 = ca4;
                    c5 = ca5;
                    c6 = ca6;
                    c7 = ca7;
                    c8 = ca8;
                    c9 = ca9;
                    c10 = ca10;
                    cb1 = cab1;
                    cb2 = cab2;
                    cb3 = cab3;
                    cb4 = cab4;
                    cb5 = cab5;
                    cb6 = cab6;
                    cb7 = cab7;
                    cb8 = cab8;
                    cb9 = cab9;
                    cb10 = cab10;
                    //Postion
                    pos0101 = pos0101b;
                    pos0201 = pos0201b;
                    pos0202 = pos0202b;
                    pos0301 = pos0301b;
                    pos0302 = pos0302b;
                    pos0303 = pos0303b;
                }            
            }
            else
            {
                c1 = ca1;
                c2 = ca2;
                c3 = ca3;
                c4 = ca4;
                c5 = ca5;
                c6 = ca6;
                c7 = ca7;
                c8 = ca8;
                c9 = ca9;
                c10 = ca10;
                cb1 = cab1;
                cb2 = cab2;
                cb3 = cab3;
                cb4 = cab4;
                cb5 = cab5;
                cb6 = cab6;
                cb7 = cab7;
                cb8 = cab8;
                cb9 = cab9;
                cb10 = cab10;
                //Postion
                pos0101 = pos0101a;
                pos0201 = pos0201a;
                pos0202 = pos0202a;
                pos0301 = pos0301a;
                pos0302 = pos0302a;
                pos0303 = pos0303a;
            }

            Debug.Log("[1]"); 

            // Mobil player
            playerScriptc1 = c1.GetComponent<SAICSmartAICar>();
            playerScriptc2 = c2.GetComponent<SAICSmartAICar>();
            playerScriptc3 = c3.GetComponent<SAICSmartAICar>();
            playerScriptc4 = c4.GetComponent<SAICSmartAICar>();
            playerScriptc5 = c5.GetComponent<SAICSmartAICar>();
            playerScriptc6 = c6.GetComponent<SAICSmartAICar>();
            playerScriptc7 = c7.GetComponent<SAICSmartAICar>();
            playerScriptc8 = c8.GetComponent<SAICSmartAICar>();
            playerScriptc9 = c9.GetComponent<SAICSmartAICar>();
            playerScriptc10 = c10.GetComponent<SAICSmartAICar>();

            playerScriptcb1 = cb1.GetComponent<SAICSmartAICar>();
            playerScriptcb2 = cb2.GetComponent<SAICSmartAICar>();
            playerScriptcb3 = cb3.GetComponent<SAICSmartAICar>();
            playerScriptcb4 = cb4.GetComponent<SAICSmartAICar>();
            playerScriptcb5 = cb5.GetComponent<SAICSmartAICar>();
            playerScriptcb6 = cb6.GetComponent<SAICSmartAICar>();
            playerScriptcb7 = cb7.GetComponent<SAICSmartAICar>();
            playerScriptcb8 = cb8.GetComponent<SAICSmartAICar>();
            playerScriptcb9 = cb9.GetComponent<SAICSmartAICar>();
            playerScriptcb10 = cb10.GetComponent<SAICSmartAICar>();

            musuhplayerScriptc[0] = musuh[0].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[1] = musuh[1].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[2] = musuh[2].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[3] = musuh[3].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[4] = musuh[4].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[5] = musuh[5].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[6] = musuh[6].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[7] = musuh[7].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[8] = musuh[8].GetComponent<SAICSmartAICar>();
            musuhplayerScriptc[9] = musuh[9].GetComponent<SAICSmartAICar>();

            Debug.Log("[2]"); 

            // 2. ATUR POSISI
            // POSISI PLAYER
            Vector3 Pos1st;
            Pos1st.x = pos0201.transform.position.x;
            Pos1st.y = pos0101.transform.position.y;
            Pos1st.z = pos0201.transform.position.z;

            Vector3 Pos2nd;
            Pos2nd.x = pos0202.transform.position.x;
            Pos2nd.y = pos0101.transform.position.y;
            Pos2nd.z = pos0202.transform.position.z;

            Vector3 Pos1st3way;
            Pos1st3way.x = pos0301.transform.position.x;
            Pos1st3way.y = pos0101.transform.position.y;
            Pos1st3way.z = pos0301.transform.position.z;

            Vector3 Pos2nd3way;
            Pos2nd3way.x = pos0302.transform.position.x;
            Pos2nd3way.y = pos0101.transform.position.y;
            Pos2nd3way.z = pos0302.transform.position.z;

            Vector3 Pos3rd3way;
            Pos3rd3way.x = pos0303.transform.position.x;
            Pos3rd3way.y = pos0101.transform.position.y;
            Pos3rd3way.z = pos0303.transform.position.z;

            Debug.Log("[3]"); 



            // 3. ATUR MOBIL PLAYER KE POSISI MAP PORTAL
            for (int i = 0; i < others.selectednum; i++)
            {
                if (others.values[i] == "cards01")
                {
                    c1.SetActive(true);
                    Cars.Add(c1);
                    CarsSprite.Add(img01);

                    // Torques are read from the cached components, in the same iteration that adds
                    // the car to Cars, so bt and et stay aligned with Cars.
                    bt.Add(playerScriptc1.brakeTorque);
                    et.Add(playerScriptc1.engineTorque);
                    // The slot depends on the field size. One car always takes Pos1st. Two cars
                    // take Pos1st or Pos2nd by i. Three cars take the 3way slots by i. With a
                    // selectednum above 3, the cars are activated and listed but not moved.
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c1, Pos1st, image01, img01);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c1, Pos1st, image01, img01);
                        }
                        if (i ==1 )
                        {
                            setPrefab(c1, Pos2nd, image02, img01);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c1, Pos1st3way, image01, img01);
                        }
                        if (i == 1)
                        {
                            setPrefab(c1, Pos2nd3way, image02, img01);
                        }
                        if (i == 2)
                        {
                            setPrefab(c1, Pos3rd3way, image03, img01);
                        }
                    }

                }
            if (others.values[i] == "cards02")
            {
                c2.SetActive(true);
                Cars.Add(c2);
                CarsSprite.Add(img02);

                bt.Add(playerScriptc2.brakeTorque);
                et.Add(playerScriptc2.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c2, Pos1st, image01, img02);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c2, Pos1st, image01, img02);
                        }
                        if (i == 1)
                        {
                            setPrefab(c2, Pos2nd, image02, img02);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c2, Pos1st3way, image01, img02);
                        }
                        if (i == 1)
                        {
                            setPrefab(c2, Pos2nd3way, image02, img02);
                        }
                        if (i == 2)
                        {
                            setPrefab(c2, Pos3rd3way, image03, img02);
                        }
                    }

                }
            if (others.values[i] == "cards03")
            {
                c3.SetActive(true);
                Cars.Add(c3);
                CarsSprite.Add(img03);

                bt.Add(playerScriptc3.brakeTorque);
                et.Add(playerScriptc3.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c3, Pos1st, image01, img03);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c3, Pos1st, image01, img03);
                        }
                        if (i == 1)
                        {
                            setPrefab(c3, Pos2nd, image02, img03);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c3, Pos1st3way, image01, img03);
                        }
                        if (i == 1)
                        {
                            setPrefab(c3, Pos2nd3way, image02, img03);
                        }
                        if (i == 2)
                        {
                            setPrefab(c3, Pos3rd3way, image03, img03);
                        }
                    }

                }
            if (others.values[i] == "cards04")
            {
                c4.SetActive(true);
                Cars.Add(c4);
                CarsSprite.Add(img04);

                bt.Add(playerScriptc4.brakeTorque);
                et.Add(playerScriptc4.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c4, Pos1st, image01, img04);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c4, Pos1st, image01, img04);
                        }
                        if (i == 1)
                        {
                            setPrefab(c4, Pos2nd, image02, img04);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c4, Pos1st3way, image01, img04);
                        }
                        if (i == 1)
                        {
                            setPrefab(c4, Pos2nd3way, image02, img04);
                        }
                        if (i == 2)
                        {
                            setPrefab(c4, Pos3rd3way, image03, img04);
                        }
                    }
                }
            if (others.values[i] == "cards05")
            {
                c5.SetActive(true);
                Cars.Add(c5);
                CarsSprite.Add(img05);

                bt.Add(playerScriptc5.brakeTorque);
                et.Add(playerScriptc5.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c5, Pos1st, image01, img05);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c5, Pos1st, image01, img05);
                        }
                        if (i == 1)
                        {
                            setPrefab(c5, Pos2nd, image02, img05);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c5, Pos1st3way, image01, img05);
                        }
                        if (i == 1)
                        {
                            setPrefab(c5, Pos2nd3way, image02, img05);
                        }
                        if (i == 2)
                        {
                            setPrefab(c5, Pos3rd3way, image03, img05);
                        }
                    }

                }
            if (others.values[i] == "cards06")
            {
                c6.SetActive(true);
                Cars.Add(c6);
                CarsSprite.Add(img06);

                bt.Add(playerScriptc6.brakeTorque);
                et.Add(playerScriptc6.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c6, Pos1st, image01, img06);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c6, Pos1st, image01, img06);
                        }
                        if (i == 1)
                        {
                            setPrefab(c6, Pos2nd, image02, img06);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c6, Pos1st3way, image01, img06);
                        }
                        if (i == 1)
                        {
                            setPrefab(c6, Pos2nd3way, image02, img06);
                        }
                        if (i == 2)
                        {
                            setPrefab(c6, Pos3rd3way, image03, img06);
                        }
                    }

                }
            if (others.values[i] == "cards07")
            {
                c7.SetActive(true);
                Cars.Add(c7);
                CarsSprite.Add(img07);

                bt.Add(playerScriptc7.brakeTorque);
                et.Add(playerScriptc7.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c7, Pos1st, image01, img07);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c7, Pos1st, image01, img07);
                        }
                        if (i == 1)
                        {
                            setPrefab(c7, Pos2nd, image02, img07);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c7, Pos1st3way, image01, img07);
                        }
                        if (i == 1)
                        {
                            setPrefab(c7, Pos2nd3way, image02, img07);
                        }
                        if (i == 2)
                        {
                            setPrefab(c7, Pos3rd3way, image03, img07);
                        }
                    }

                }
            if (others.values[i] == "cards08")
            {
                c8.SetActive(true);
                Cars.Add(c8);
                CarsSprite.Add(img08);

                bt.Add(playerScriptc8.brakeTorque);
                et.Add(playerScriptc8.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c8, Pos1st, image01, img08);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c8, Pos1st, image01, img08);
                        }
                        if (i == 1)
                        {
                            setPrefab(c8, Pos2nd, image02, img08);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c8, Pos1st3way, image01, img08);
                        }
                        if (i == 1)
                        {
                            setPrefab(c8, Pos2nd3way, image02, img08);
                        }
                        if (i == 2)
                        {
                            setPrefab(c8, Pos3rd3way, image03, img08);
                        }
                    }

                }
            if (others.values[i] == "cards09")
            {
                c9.SetActive(true);
                Cars.Add(c9);
                CarsSprite.Add(img09);

                bt.Add(playerScriptc9.brakeTorque);
                et.Add(playerScriptc9.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c9, Pos1st, image01, img09);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c9, Pos1st, image01, img09);
                        }
                        if (i == 1)
                        {
                            setPrefab(c9, Pos2nd, image02, img09);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c9, Pos1st3way, image01, img09);
                        }
                        if (i == 1)
                        {
                            setPrefab(c9, Pos2nd3way, image02, img09);
                        }
                        if (i == 2)
                        {
                            setPrefab(c9, Pos3rd3way, image03, img09);
                        }
                    }

                }
            if (others.values[i] == "cards10")
            {
                c10.SetActive(true);
                Cars.Add(c10);
                CarsSprite.Add(img10);

                bt.Add(playerScriptc10.brakeTorque);
                et.Add(playerScriptc10.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(c10, Pos1st, image01, img10);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(c10, Pos1st, image01, img10);
                        }
                        if (i == 1)
                        {
                            setPrefab(c10, Pos2nd, image02, img10);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(c10, Pos1st3way, image01, img10);
                        }
                        if (i == 1)
                        {
                            setPrefab(c10, Pos2nd3way, image02, img10);
                        }
                        if (i == 2)
                        {
                            setPrefab(c10, Pos3rd3way, image03, img10);
                        }
                    }
                }

                // The b cards follow the same steps with the cb cars, while the picture added is
                // the plain card's sprite.
                if (others.values[i] == "cards01b")
                {
                    cb1.SetActive(true);
                    Cars.Add(cb1);
                    CarsSprite.Add(img01);

                    bt.Add(playerScriptcb1.brakeTorque);
                    et.Add(playerScriptcb1.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb1, Pos1st, image01, img01);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb1, Pos1st, image01, img01);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb1, Pos2nd, image02, img01);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb1, Pos1st3way, image01, img01);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb1, Pos2nd3way, image02, img01);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb1, Pos3rd3way, image03, img01);
                        }
                    }

                }
                if (others.values[i] == "cards02b")
                {
                    cb2.SetActive(true);
                    Cars.Add(cb2);
                    CarsSprite.Add(img02);

                    bt.Add(playerScriptcb2.brakeTorque);
                    et.Add(playerScriptcb2.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb2, Pos1st, image01, img02);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb2, Pos1st, image01, img02);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb2, Pos2nd, image02, img02);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb2, Pos1st3way, image01, img02);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb2, Pos2nd3way, image02, img02);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb2, Pos3rd3way, image03, img02);
                        }
                    }

                }
                if (others.values[i] == "cards03b")
                {
                    cb3.SetActive(true);
                    Cars.Add(cb3);
                    CarsSprite.Add(img03);

                    bt.Add(playerScriptcb3.brakeTorque);
                    et.Add(playerScriptcb3.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb3, Pos1st, image01, img03);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb3, Pos1st, image01, img03);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb3, Pos2nd, image02, img03);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb3, Pos1st3way, image01, img03);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb3, Pos2nd3way, image02, img03);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb3, Pos3rd3way, image03, img03);
                        }
                    }

                }
                if (others.values[i] == "cards04b")
                {
                    cb4.SetActive(true);
                    Cars.Add(cb4);
                    CarsSprite.Add(img04);

                    bt.Add(playerScriptcb4.brakeTorque);
                    et.Add(playerScriptcb4.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb4, Pos1st, image01, img04);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb4, Pos1st, image01, img04);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb4, Pos2nd, image02, img04);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb4, Pos1st3way, image01, img04);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb4, Pos2nd3way, image02, img04);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb4, Pos3rd3way, image03, img04);
                        }
                    }
                }
                if (others.values[i] == "cards05b")
                {
                    cb5.SetActive(true);
                    Cars.Add(cb5);
                    CarsSprite.Add(img05);

                    bt.Add(playerScriptcb5.brakeTorque);
                    et.Add(playerScriptcb5.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb5, Pos1st, image01, img05);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb5, Pos1st, image01, img05);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb5, Pos2nd, image02, img05);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb5, Pos1st3way, image01, img05);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb5, Pos2nd3way, image02, img05);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb5, Pos3rd3way, image03, img05);
                        }
                    }

                }
                if (others.values[i] == "cards06b")
                {
                    cb6.SetActive(true);
                    Cars.Add(cb6);
                    CarsSprite.Add(img06);

                    bt.Add(playerScriptcb6.brakeTorque);
                    et.Add(playerScriptcb6.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb6, Pos1st, image01, img06);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb6, Pos1st, image01, img06);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb6, Pos2nd, image02, img06);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb6, Pos1st3way, image01, img06);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb6, Pos2nd3way, image02, img06);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb6, Pos3rd3way, image03, img06);
                        }
                    }

                }
                if (others.values[i] == "cards07b")
                {
                    cb7.SetActive(true);
                    Cars.Add(cb7);
                    CarsSprite.Add(img07);

                    bt.Add(playerScriptcb7.brakeTorque);
                    et.Add(playerScriptcb7.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb7, Pos1st, image01, img07);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb7, Pos1st, image01, img07);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb7, Pos2nd, image02, img07);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb7, Pos1st3way, image01, img07);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb7, Pos2nd3way, image02, img07);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb7, Pos3rd3way, image03, img07);
                        }
                    }

                }
                if (others.values[i] == "cards08b")
                {
                    cb8.SetActive(true);
                    Cars.Add(cb8);
                    CarsSprite.Add(img08);

                    bt.Add(playerScriptcb8.brakeTorque);
                    et.Add(playerScriptcb8.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb8, Pos1st, image01, img08);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb8, Pos1st, image01, img08);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb8, Pos2nd, image02, img08);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb8, Pos1st3way, image01, img08);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb8, Pos2nd3way, image02, img08);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb8, Pos3rd3way, image03, img08);
                        }
                    }

                }
                if (others.values[i] == "cards09b")
                {
                    cb9.SetActive(true);
                    Cars.Add(cb9);
                    CarsSprite.Add(img09);

                    bt.Add(playerScriptcb9.brakeTorque);
                    et.Add(playerScriptcb9.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb9, Pos1st, image01, img09);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb9, Pos1st, image01, img09);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb9, Pos2nd, image02, img09);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb9, Pos1st3way, image01, img09);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb9, Pos2nd3way, image02, img09);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb9, Pos3rd3way, image03, img09);
                        }
                    }

                }
                if (others.values[i] == "cards10b")
                {
                    cb10.SetActive(true);
                    Cars.Add(cb10);
                    CarsSprite.Add(img10);

                    bt.Add(playerScriptcb10.brakeTorque);
                    et.Add(playerScriptcb10.engineTorque);
                    if (others.selectednum == 1 && (i == 0))
                    {
                        setPrefab(cb10, Pos1st, image01, img10);
                    }
                    if (others.selectednum == 2)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb10, Pos1st, image01, img10);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb10, Pos2nd, image02, img10);
                        }
                    }
                    if (others.selectednum == 3)
                    {
                        if (i == 0)
                        {
                            setPrefab(cb10, Pos1st3way, image01, img10);
                        }
                        if (i == 1)
                        {
                            setPrefab(cb10, Pos2nd3way, image02, img10);
                        }
                        if (i == 2)
                        {
                            setPrefab(cb10, Pos3rd3way, image03, img10);
                        }
                    }
                }
        } // end of for

            // A lone player gets one opponent, musuh[7], so Update's single-player block always
            // finds two entries in Cars.
            if (others.selectednum == 1)
            {
                int musuhi = 0;
                // The opponent's torque is based on the first racer's engine. When one card is
                // picked and it matched a name, that racer is the player.
                float engine = Cars[0].GetComponent<SAICSmartAICar>().engineTorque;

                // susah
                musuhi=7;

                // The float overload of Random.Range can return either bound, so a player engine
                // torque of 1500 gives the opponent a value from 1000 to 2000. The value is
                // written into the component itself, and it is set before et.Add, so et records
                // the randomised torque.
                musuhplayerScriptc[musuhi].engineTorque = Random.Range( engine-500, engine+500);
                musuh[ musuhi ].SetActive( true );
                Cars.Add(musuh[ musuhi ]);
                CarsSprite.Add(musuhimg[musuhi]);
                bt.Add(musuhplayerScriptc[ musuhi ].brakeTorque);
                et.Add(musuhplayerScriptc[ musuhi ].engineTorque);
                // The opponent takes Pos2nd and standings slot two, matching its Cars index of 1.
                setPrefab(musuh[musuhi], Pos2nd, image02, musuhimg[musuhi]);
            }

			// The HUD labels and racestart are deferred to the coroutine by 0.1 seconds.
			StartCoroutine(ExecuteAfterTime(0.1f));

		}


		/// <summary>
		/// Waits the given number of seconds, then moves the play button away, writes the place
		/// labels and finally sets racestart so that Update begins ranking.
		/// </summary>
		IEnumerator ExecuteAfterTime(float time)
		{
			yield return new WaitForSeconds(time);
			
			// Code to execute after the delay
			Vector3 posPlayBtn;
			// Only x is pushed far out, to 30000, which leaves the button outside the visible area
			// while Update keeps toggling it active.
			posPlayBtn.x = 30000f;
			posPlayBtn.y = 0; 
			posPlayBtn.z = 0;
			pbtn.transform.position = posPlayBtn;


		    // One player and two players both produce a two-racer field, since single-player mode
		    // adds an opponent, so these two cases show the same labels and leave slot three
		    // empty.
		    if (others.selectednum == 1)
		    {
                Txt03.text = string.Empty;

                Txt01.text = "1st";
		        Txt02.text = "2nd";
                laps03.text = string.Empty;
            }

		    if (others.selectednum == 2)
		    {
                Txt03.text = string.Empty;

                Txt01.text = "1st";
                Txt02.text = "2nd";
                laps03.text = string.Empty;
            }
		    if (others.selectednum == 3)
		    {
                Txt03.text = "3rd";
                Txt01.text = "1st";
		        Txt02.text = "2nd";
            }

            // Set last, so the standings never run before startit has filled Cars and the labels
            // are written.
            racestart = 1;
		}

	    /// <summary>
	    /// Returns to MainMenu with no loading overlay, unlike the Escape path in Update.
	    /// </summary>
	    public void back()
	    {
            Application.LoadLevel("MainMenu");
        }
    }
