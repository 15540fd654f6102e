/*
 * Picks and shows the player's trail skin, with PlayerPrefs as the only state shared between
 * scenes. In the scenes named level1 and UnlimitedLevel, Start reads the stored TrailSkin name
 * once and copies the matching Material onto CubeTrail's TrailRenderer. In the scene named Balls,
 * Start reveals each skin whose '<name>Trail' key equals "True": it swaps the skin's placeholder
 * for its entry and enables its button. Update then re-reads TrailSkin every frame, tints the
 * chosen button yellow and shows that skin's texture in the ActualTrail preview. EquipSkin only
 * writes TrailSkin, so a choice made in Balls appears there on the next frame and reaches the
 * trail the next time a level scene's Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Works entirely through Inspector references. There are 33 skins, each with a preview texture, a
/// placeholder object, a revealed object, a button and a material, split into groups of 10, 10, 7
/// and 6. Every method looks a skin up by its own copy of the skin name string. Adding a skin
/// therefore means adding matching fields, plus a branch in Start's level part, Start's unlock
/// part, Update and ButtonColorWhite.
/// </summary>
public class TrailManager : MonoBehaviour
{
    /// <summary>
    /// Carries the TrailRenderer that receives the chosen material in level1 and UnlimitedLevel.
    /// Start calls GetComponent&lt;TrailRenderer&gt;() on it and uses the result directly, so it
    /// must have that component whenever a stored skin name matches.
    /// </summary>
    public GameObject CubeTrail;
    /// <summary>
    /// Preview textures, one per skin, written into ActualTrail's RawImage in the Balls scene.
    /// Start and Update pair each one with its skin by field name, not by its position in this
    /// list.
    /// </summary>
    public Texture ActualBlauWeißTrail;
    public Texture ActualRotWeißTrail;
    public Texture ActualGrünWeißTrail;
    public Texture ActualLilaWeißTrail;
    public Texture ActualTürkisWeißTrail;
    public Texture ActualGelbWeißTrail;
    public Texture ActualOrangeWeißTrail;
    public Texture ActualVioletWeißTrail;
    public Texture ActualHellblauWeißTrail;
    public Texture ActualCyanWeißTrail;
    public Texture ActualLilaGrünTrail;
    public Texture ActualVioletGrünTrail;
    public Texture ActualCyanGrünTrail;
    public Texture ActualGelbGrünTrail;
    public Texture ActualRotGrünTrail;
    public Texture ActualTürkisGrünTrail;
    public Texture ActualOrangeGrünTrail;
    public Texture ActualGrauGrünTrail;
    public Texture ActualCyangelbGrünTrail;
    public Texture ActualGrünGrünTrail;
    public Texture ActualSunsetBlauTrail;
    public Texture ActualRegenbogenBlauTrail;
    public Texture ActualSchwarzweisBlauTrail;
    public Texture ActualLaserblauBlauTrail;
    public Texture ActualLasergrünBlauTrail;
    public Texture ActualLasergelbBlauTrail;
    public Texture ActualXRegenbogenBlauTrail;
    /// <summary>
    /// The Gold textures are declared here in the reverse order of the Gold groups below. The
    /// pairing still holds because every use names its field directly.
    /// </summary>
    public Texture ActualHeadacheGoldTrail;
    public Texture ActualRegenbogen1GoldTrail;
    public Texture ActualRegenbogen2GoldTrail;
    public Texture ActualRohrGoldTrail;
    public Texture ActualTropicalRegenbogenGoldTrail;
    public Texture ActualBelrorixRegenbogenGoldTrail;
    /// <summary>
    /// Preview image in the Balls scene. Start and Update both fetch its RawImage and replace the
    /// texture, and whichever runs last decides what is shown.
    /// </summary>
    public GameObject ActualTrail;

    /// <summary>
    /// Each skin has four fields: a placeholder shown while it is locked, the entry that replaces
    /// it once unlocked, the button that becomes interactable and is tinted in Update, and the
    /// material given to CubeTrail in level scenes. Start ties UnrevealedWhite1 to BlauWeis, and so
    /// on through UnrevealedWhite10 to CyanWeis.
    /// </summary>
    public GameObject UnrevealedWhite1;
    public GameObject BlauWeis;
    public Button BlauWeisButton;
    /// <summary>
    /// Assigned to CubeTrail's TrailRenderer when TrailSkin is "BlauWeis". Every other Material
    /// field below works the same way under its own name.
    /// </summary>
    public Material BlauWeisMaterial;

    public GameObject UnrevealedWhite2;
    public GameObject RotWeis;
    public Button RotWeisButton;
    public Material RotWeisMaterial;

    public GameObject UnrevealedWhite3;
    public GameObject GrünWeis;
    public Button GrünWeisButton;
    public Material GrünWeisMaterial;

    public GameObject UnrevealedWhite4;
    public GameObject LilaWeis;
    public Button LilaWeisButton;
    public Material LilaWeisMaterial;

    public GameObject UnrevealedWhite5;
    public GameObject TürkisWeis;
    public Button TürkisWeisButton;
    public Material TürkisWeisMaterial;

    public GameObject UnrevealedWhite6;
    public GameObject GelbWeis;
    public Button GelbWeisButton;
    public Material GelbWeisMaterial;

    public GameObject UnrevealedWhite7;
    public GameObject OrangeWeis;
    public Button OrangeWeisButton;
    public Material OrangeWeisMaterial;

    public GameObject UnrevealedWhite8;
    public GameObject VioletWeis;
    public Button VioletWeisButton;
    public Material VioletWeisMaterial;

    public GameObject UnrevealedWhite9;
    public GameObject HellblauWeis;
    public Button HellblauWeisButton;
    public Material HellblauWeisMaterial;

    public GameObject UnrevealedWhite10;
    public GameObject CyanWeis;
    public Button CyanWeisButton;
    public Material CyanWeisMaterial;


    /// <summary>
    /// Second group of ten. Start hides UnrevealedGrün1 for LilaGrün through UnrevealedGrün10 for
    /// GrünGrün, following the declaration order here.
    /// </summary>
    public GameObject UnrevealedGrün1;
    public GameObject LilaGrün;
    public Button LilaGrünButton;
    public Material LilaGrünMaterial;

    public GameObject UnrevealedGrün2;
    public GameObject VioletGrün;
    public Button VioletGrünButton;
    public Material VioletGrünMaterial;

    public GameObject UnrevealedGrün3;
    public GameObject CyanGrün;
    public Button CyanGrünButton;
    public Material CyanGrünMaterial;

    public GameObject UnrevealedGrün4;
    public GameObject GelbGrün;
    public Button GelbGrünButton;
    public Material GelbGrünMaterial;

    public GameObject UnrevealedGrün5;
    public GameObject RotGrün;
    public Button RotGrünButton;
    public Material RotGrünMaterial;

    public GameObject UnrevealedGrün6;
    public GameObject TürkisGrün;
    public Button TürkisGrünButton;
    public Material TürkisGrünMaterial;

    public GameObject UnrevealedGrün7;
    public GameObject OrangeGrün;
    public Button OrangeGrünButton;
    public Material OrangeGrünMaterial;

    public GameObject UnrevealedGrün8;
    public GameObject GrauGrün;
    public Button GrauGrünButton;
    public Material GrauGrünMaterial;

    public GameObject UnrevealedGrün9;
    public GameObject CyanGelbGrün;
    public Button CyanGelbGrünButton;
    public Material CyanGelbGrünMaterial;

    public GameObject UnrevealedGrün10;
    public GameObject GrünGrün;
    public Button GrünGrünButton;
    public Material GrünGrünMaterial;


    /// <summary>
    /// Group of seven. UnrevealedBlau1 pairs with LaserblauBlau and UnrevealedBlau7 with
    /// XRegenbogenBlau, matching the order of Start's unlock checks.
    /// </summary>
    public GameObject UnrevealedBlau1;
    public GameObject LaserblauBlau;
    public Button LaserblauBlauButton;
    public Material LaserblauBlauMaterial;

    public GameObject UnrevealedBlau2;
    public GameObject LasergelbBlau;
    public Button LasergelbBlauButton;
    public Material LasergelbBlauMaterial;

    public GameObject UnrevealedBlau3;
    public GameObject LasergrünBlau;
    public Button LasergrünBlauButton;
    public Material LasergrünBlauMaterial;

    public GameObject UnrevealedBlau4;
    public GameObject RegenbogenBlau;
    public Button RegenbogenBlauButton;
    public Material RegenbogenBlauMaterial;

    public GameObject UnrevealedBlau5;
    public GameObject SchwarzweisBlau;
    public Button SchwarzweisBlauButton;
    public Material SchwarzweisBlauMaterial;

    public GameObject UnrevealedBlau6;
    public GameObject SunsetBlau;
    public Button SunsetBlauButton;
    public Material SunsetBlauMaterial;

    public GameObject UnrevealedBlau7;
    public GameObject XRegenbogenBlau;
    public Button XRegenbogenBlauButton;
    public Material XRegenbogenBlauMaterial;


    /// <summary>
    /// Group of six, paired from UnrevealedGold1 for BelrorixRegenbogenGold to UnrevealedGold6 for
    /// HeadacheGold.
    /// </summary>
    public GameObject UnrevealedGold1;
    public GameObject BelrorixRegenbogenGold;
    public Button BelrorixRegenbogenGoldButton;
    public Material BelrorixRegenbogenGoldMaterial;

    public GameObject UnrevealedGold2;
    public GameObject TropicalRegenbogenGold;
    public Button TropicalRegenbogenGoldButton;
    public Material TropicalRegenbogenGoldMaterial;

    public GameObject UnrevealedGold3;
    public GameObject RohrGold;
    public Button RohrGoldButton;
    public Material RohrGoldMaterial;

    public GameObject UnrevealedGold4;
    public GameObject Regenbogen1Gold;
    public Button Regenbogen1GoldButton;
    public Material Regenbogen1GoldMaterial;

    public GameObject UnrevealedGold5;
    public GameObject Regenbogen2Gold;
    public Button Regenbogen2GoldButton;
    public Material Regenbogen2GoldMaterial;

    public GameObject UnrevealedGold6;
    public GameObject HeadacheGold;
    public Button HeadacheGoldButton;
    public Material HeadacheGoldMaterial;


    /// <summary>
    /// Runs once per scene load and serves two kinds of scene by branching on the active scene's
    /// name. A scene that is neither level1, UnlimitedLevel nor Balls gets no changes from it.
    /// </summary>
    void Start()
    {
        // The name is read once here and reused, so both branches below see the same scene.
        Scene scene = SceneManager.GetActiveScene();
        // Scene names are compared exactly, case included. This block touches only CubeTrail and
        // the Material fields, and these scenes return at the Balls check below, so they never
        // reach the menu references.
        if (scene.name == "level1" || scene.name == "UnlimitedLevel")
        {
            // Each branch calls PlayerPrefs.GetString again. A missing key, or any name not among
            // the 33, matches no branch and leaves the renderer's current material in place. The
            // names are distinct, so at most one branch fires. For example, a stored "RotWeis"
            // skips this branch and assigns RotWeisMaterial in the next one.
            if (PlayerPrefs.GetString("TrailSkin") == "BlauWeis")
            {
                // Only the material is replaced; the TrailRenderer's other settings stay as the
                // scene set them.
                CubeTrail.GetComponent<TrailRenderer>().material = BlauWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "RotWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = RotWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "LilaWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = LilaWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "VioletWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = VioletWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "GelbWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = GelbWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "GrünWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = GrünWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "CyanWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = CyanWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "HellblauWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = HellblauWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "TürkisWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = TürkisWeisMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "OrangeWeis")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = OrangeWeisMaterial;
            }
            // String == is an ordinal comparison, so the stored value must use the same umlauts
            // and capitals. "CyanGrün" matches here, but "CyanGruen" or "cyangrün" does not.
            if (PlayerPrefs.GetString("TrailSkin") == "CyanGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = CyanGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "OrangeGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = OrangeGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "LilaGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = LilaGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "GelbGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = GelbGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "VioletGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = VioletGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "GrünGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = GrünGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "RotGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = RotGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "CyanGelbGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = CyanGelbGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "GrauGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = GrauGrünMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "TürkisGrün")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = TürkisGrünMaterial;
            }
            // The branches in this block are tested in a different order from the unlock checks
            // further down. Since at most one name can match, their order here has no effect.
            if (PlayerPrefs.GetString("TrailSkin") == "LaserblauBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = LaserblauBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "LasergrünBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = LasergrünBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "LasergelbBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = LasergelbBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "RegenbogenBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = RegenbogenBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "SchwarzweisBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = SchwarzweisBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "XRegenbogenBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = XRegenbogenBlauMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "SunsetBlau")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = SunsetBlauMaterial;
            }
            // The six Gold materials follow the same pattern. Materials are read only in this
            // block, never by the menu code.
            if (PlayerPrefs.GetString("TrailSkin") == "BelrorixRegenbogenGold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = BelrorixRegenbogenGoldMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "TropicalRegenbogenGold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = TropicalRegenbogenGoldMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "RohrGold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = RohrGoldMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "Regenbogen1Gold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = Regenbogen1GoldMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "Regenbogen2Gold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = Regenbogen2GoldMaterial;
            }
            if (PlayerPrefs.GetString("TrailSkin") == "HeadacheGold")
            {
                CubeTrail.GetComponent<TrailRenderer>().material = HeadacheGoldMaterial;
            }




        }
        // Everything below serves the skin menu. level1 and UnlimitedLevel also leave here, so
        // those scenes never touch the menu references.
        if (scene.name != "Balls")
        {
            return;
        }
        // Runs before the unlock checks, so OrangeWeis is revealed on every visit, including the
        // first. It also overwrites any earlier value of that key. Because the OrangeWeis check
        // also sets the preview, Start always ends with ActualTrail showing OrangeWeis or a skin
        // checked after it.
        PlayerPrefs.SetString("OrangeWeisTrail", "True");

        // Unlock checks run in a fixed order, and each one that passes overwrites the preview. The
        // texture Start leaves is therefore that of the last unlocked skin in this order. Example:
        // with OrangeWeis and LilaGrün unlocked, the preview ends on ActualLilaGrünTrail, and
        // Update replaces it on the next frame if TrailSkin names a skin. Only the exact string
        // "True" counts; "true" or a missing key leaves the skin locked.
        if (PlayerPrefs.GetString("BlauWeisTrail") == "True")
        {
            // Revealing activates the entry and deactivates its placeholder together. Nothing in
            // this class reverses these changes, so within one load an unlocked entry stays
            // revealed.
            BlauWeis.SetActive(true);
            UnrevealedWhite1.SetActive(false);
            // Buttons of skins that are not unlocked keep whatever interactable value the scene
            // gave them.
            BlauWeisButton.interactable = true;
            // Sets the preview immediately; later passing checks overwrite it.
            ActualTrail.GetComponent<RawImage>().texture = ActualBlauWeißTrail;
        }
        if (PlayerPrefs.GetString("RotWeisTrail") == "True")
        {
            RotWeis.SetActive(true);
            UnrevealedWhite2.SetActive(false);
            RotWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRotWeißTrail;

        }
        if (PlayerPrefs.GetString("GrünWeisTrail") == "True")
        {
            GrünWeis.SetActive(true);
            UnrevealedWhite3.SetActive(false);
            GrünWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrünWeißTrail;
        }

        if (PlayerPrefs.GetString("LilaWeisTrail") == "True")
        {
            LilaWeis.SetActive(true);
            UnrevealedWhite4.SetActive(false);
            LilaWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualLilaWeißTrail;
        }
        if (PlayerPrefs.GetString("TürkisWeisTrail") == "True")
        {
            TürkisWeis.SetActive(true);
            UnrevealedWhite5.SetActive(false);
            TürkisWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualTürkisWeißTrail;
        }
        if (PlayerPrefs.GetString("GelbWeisTrail") == "True")
        {
            GelbWeis.SetActive(true);
            UnrevealedWhite6.SetActive(false);
            GelbWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualGelbWeißTrail;
        }
        // Always passes, because of the write to OrangeWeisTrail above.
        if (PlayerPrefs.GetString("OrangeWeisTrail") == "True")
        {
            OrangeWeis.SetActive(true);
            UnrevealedWhite7.SetActive(false);
            OrangeWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualOrangeWeißTrail;
        }
        if (PlayerPrefs.GetString("VioletWeisTrail") == "True")
        {
            VioletWeis.SetActive(true);
            UnrevealedWhite8.SetActive(false);
            VioletWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualVioletWeißTrail;
        }
        if (PlayerPrefs.GetString("HellblauWeisTrail") == "True")
        {
            HellblauWeis.SetActive(true);
            UnrevealedWhite9.SetActive(false);
            HellblauWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualHellblauWeißTrail;
        }
        if (PlayerPrefs.GetString("CyanWeisTrail") == "True")
        {
            CyanWeis.SetActive(true);
            UnrevealedWhite10.SetActive(false);
            CyanWeisButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyanWeißTrail;
        }


        // Each check here must pair a skin with the UnrevealedGrün number declared beside it, or
        // the wrong placeholder is hidden.
        if (PlayerPrefs.GetString("LilaGrünTrail") == "True")
        {
            LilaGrün.SetActive(true);
            UnrevealedGrün1.SetActive(false);
            LilaGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualLilaGrünTrail;
        }
        if (PlayerPrefs.GetString("VioletGrünTrail") == "True")
        {
            VioletGrün.SetActive(true);
            UnrevealedGrün2.SetActive(false);
            VioletGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualVioletGrünTrail;
        }
        if (PlayerPrefs.GetString("CyanGrünTrail") == "True")
        {
            CyanGrün.SetActive(true);
            UnrevealedGrün3.SetActive(false);
            CyanGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyanGrünTrail;
        }
        if (PlayerPrefs.GetString("GelbGrünTrail") == "True")
        {
            GelbGrün.SetActive(true);
            UnrevealedGrün4.SetActive(false);
            GelbGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualGelbGrünTrail;
        }
        if (PlayerPrefs.GetString("RotGrünTrail") == "True")
        {
            RotGrün.SetActive(true);
            UnrevealedGrün5.SetActive(false);
            RotGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRotGrünTrail;
        }
        if (PlayerPrefs.GetString("TürkisGrünTrail") == "True")
        {
            TürkisGrün.SetActive(true);
            UnrevealedGrün6.SetActive(false);
            TürkisGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualTürkisGrünTrail;
        }
        if (PlayerPrefs.GetString("OrangeGrünTrail") == "True")
        {
            OrangeGrün.SetActive(true);
            UnrevealedGrün7.SetActive(false);
            OrangeGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualOrangeGrünTrail;
        }
        if (PlayerPrefs.GetString("GrauGrünTrail") == "True")
        {
            GrauGrün.SetActive(true);
            UnrevealedGrün8.SetActive(false);
            GrauGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrauGrünTrail;
        }
        // The key and entry use the spelling CyanGelbGrün, while the texture field is spelled
        // ActualCyangelbGrünTrail. Update uses the same texture field for this skin, and both
        // names must be kept as written.
        if (PlayerPrefs.GetString("CyanGelbGrünTrail") == "True")
        {
            CyanGelbGrün.SetActive(true);
            UnrevealedGrün9.SetActive(false);
            CyanGelbGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyangelbGrünTrail;
        }
        if (PlayerPrefs.GetString("GrünGrünTrail") == "True")
        {
            GrünGrün.SetActive(true);
            UnrevealedGrün10.SetActive(false);
            GrünGrünButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrünGrünTrail;
        }


        // The Blau checks follow placeholders 1 to 7. That order differs from the order of the
        // Blau textures declared above; the pairing is by field name.
        if (PlayerPrefs.GetString("LaserblauBlauTrail") == "True")
        {
            LaserblauBlau.SetActive(true);
            UnrevealedBlau1.SetActive(false);
            LaserblauBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualLaserblauBlauTrail;
        }
        if (PlayerPrefs.GetString("LasergelbBlauTrail") == "True")
        {
            LasergelbBlau.SetActive(true);
            UnrevealedBlau2.SetActive(false);
            LasergelbBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualLasergelbBlauTrail;
        }
        if (PlayerPrefs.GetString("LasergrünBlauTrail") == "True")
        {
            LasergrünBlau.SetActive(true);
            UnrevealedBlau3.SetActive(false);
            LasergrünBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualLasergrünBlauTrail;
        }
        if (PlayerPrefs.GetString("RegenbogenBlauTrail") == "True")
        {
            RegenbogenBlau.SetActive(true);
            UnrevealedBlau4.SetActive(false);
            RegenbogenBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogenBlauTrail;
        }
        if (PlayerPrefs.GetString("SchwarzweisBlauTrail") == "True")
        {
            SchwarzweisBlau.SetActive(true);
            UnrevealedBlau5.SetActive(false);
            SchwarzweisBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualSchwarzweisBlauTrail;
        }
        // SunsetBlau is checked here before XRegenbogenBlau, while Update tests them the other way
        // round. Only Start's order changes the outcome, because here several checks can pass in
        // one run.
        if (PlayerPrefs.GetString("SunsetBlauTrail") == "True")
        {
            SunsetBlau.SetActive(true);
            UnrevealedBlau6.SetActive(false);
            SunsetBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualSunsetBlauTrail;
        }
       
        if (PlayerPrefs.GetString("XRegenbogenBlauTrail") == "True")
        {
            XRegenbogenBlau.SetActive(true);
            UnrevealedBlau7.SetActive(false);
            XRegenbogenBlauButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualXRegenbogenBlauTrail;
        }



        // Gold skins are checked last, so any unlocked Gold skin wins the preview over every other
        // group. Among them, HeadacheGold, checked at the very end, wins over the rest.
        if (PlayerPrefs.GetString("BelrorixRegenbogenGoldTrail") == "True")
        {
            BelrorixRegenbogenGold.SetActive(true);
            UnrevealedGold1.SetActive(false);
            BelrorixRegenbogenGoldButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualBelrorixRegenbogenGoldTrail;
        }
        if (PlayerPrefs.GetString("TropicalRegenbogenGoldTrail") == "True")
        {
            TropicalRegenbogenGold.SetActive(true);
            UnrevealedGold2.SetActive(false);
            TropicalRegenbogenGoldButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualTropicalRegenbogenGoldTrail;
        }
        if (PlayerPrefs.GetString("RohrGoldTrail") == "True")
        {
            RohrGold.SetActive(true);
            UnrevealedGold3.SetActive(false);
            RohrGoldButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRohrGoldTrail;
        }
        if (PlayerPrefs.GetString("Regenbogen1GoldTrail") == "True")
        {
            Regenbogen1Gold.SetActive(true);
            UnrevealedGold4.SetActive(false);
            Regenbogen1GoldButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogen1GoldTrail;
        }
        if (PlayerPrefs.GetString("Regenbogen2GoldTrail") == "True")
        {
            Regenbogen2Gold.SetActive(true);
            UnrevealedGold5.SetActive(false);
            Regenbogen2GoldButton.interactable = true;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogen2GoldTrail;
        }
        if (PlayerPrefs.GetString("HeadacheGoldTrail") == "True")
        {
            HeadacheGold.SetActive(true);
            UnrevealedGold6.SetActive(false);
            HeadacheGoldButton.interactable = true;
            // This is the final preview assignment Start can make.
            ActualTrail.GetComponent<RawImage>().texture = ActualHeadacheGoldTrail;
        }

    }
    /// <summary>
    /// Runs every frame but acts only in the Balls scene. A change to TrailSkin, such as one
    /// written by EquipSkin, shows on the next frame without any other notification.
    /// </summary>
    void Update()
    {
        // GetActiveScene is queried every frame. In level1 or UnlimitedLevel the method ends here,
        // which is why those scenes never touch the button and preview references.
        if (SceneManager.GetActiveScene().name != "Balls")
        {
            return;
        }

        // All 33 branches re-read PlayerPrefs, and at most one matches because the names differ. A
        // match first whitens every button and then tints one yellow, so exactly one button is
        // yellow afterwards. Example: TrailSkin "RohrGold" skips every branch except the RohrGold
        // one, which whitens 33 buttons, tints RohrGoldButton and shows ActualRohrGoldTrail. If no
        // name matches, button colours and the preview stay as they were.
        if (PlayerPrefs.GetString("TrailSkin") == "BlauWeis")
        {
            // The reset has to come first. In the reverse order, ButtonColorWhite would also
            // whiten the button just tinted yellow.
            ButtonColorWhite();
            // The highlight does not check the '<name>Trail' unlock key. A stored name for a
            // locked skin still gets its button tinted and its texture shown.
            BlauWeisButton.GetComponent<Image>().color = Color.yellow;
            // While TrailSkin names a skin, this replaces the preview Start left, on every frame.
            ActualTrail.GetComponent<RawImage>().texture = ActualBlauWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "RotWeis")
        {
            ButtonColorWhite();
            RotWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRotWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "GrünWeis")
        {
            ButtonColorWhite();
            GrünWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrünWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "LilaWeis")
        {
            ButtonColorWhite();
            LilaWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualLilaWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "GelbWeis")
        {
            ButtonColorWhite();
            GelbWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualGelbWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "TürkisWeis")
        {
            ButtonColorWhite();
            TürkisWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualTürkisWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "CyanWeis")
        {
            ButtonColorWhite();
            CyanWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyanWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "VioletWeis")
        {
            ButtonColorWhite();
            VioletWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualVioletWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "HellblauWeis")
        {
            ButtonColorWhite();
            HellblauWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualHellblauWeißTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "OrangeWeis")
        {
            ButtonColorWhite();
            OrangeWeisButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualOrangeWeißTrail;
        }
        // The comparison strings here must stay identical to those in Start and to the values
        // passed to EquipSkin. Otherwise the menu highlight and the level trail can disagree.
        if (PlayerPrefs.GetString("TrailSkin") == "CyanGrün")
        {
            ButtonColorWhite();
            CyanGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyanGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "GrünGrün")
        {
            ButtonColorWhite();
            GrünGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrünGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "GelbGrün")
        {
            ButtonColorWhite();
            GelbGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualGelbGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "RotGrün")
        {
            ButtonColorWhite();
            RotGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRotGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "CyanGelbGrün")
        {
            ButtonColorWhite();
            CyanGelbGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualCyangelbGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "LilaGrün")
        {
            ButtonColorWhite();
            LilaGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualLilaGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "VioletGrün")
        {
            ButtonColorWhite();
            VioletGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualVioletGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "GrauGrün")
        {
            ButtonColorWhite();
            GrauGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualGrauGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "TürkisGrün")
        {
            ButtonColorWhite();
            TürkisGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualTürkisGrünTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "OrangeGrün")
        {
            ButtonColorWhite();
            OrangeGrünButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualOrangeGrünTrail;
        }
        // The Blau branches repeat the same three steps. Their order here differs from Start's
        // unlock checks, which is harmless because only one branch can match.
        if (PlayerPrefs.GetString("TrailSkin") == "LaserblauBlau")
        {
            ButtonColorWhite();
            LaserblauBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualLaserblauBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "LasergrünBlau")
        {
            ButtonColorWhite();
            LasergrünBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualLasergrünBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "LasergelbBlau")
        {
            ButtonColorWhite();
            LasergelbBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualLasergelbBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "RegenbogenBlau")
        {
            ButtonColorWhite();
            RegenbogenBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogenBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "SchwarzweisBlau")
        {
            ButtonColorWhite();
            SchwarzweisBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualSchwarzweisBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "XRegenbogenBlau")
        {
            ButtonColorWhite();
            XRegenbogenBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualXRegenbogenBlauTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "SunsetBlau")
        {
            ButtonColorWhite();
            SunsetBlauButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualSunsetBlauTrail;
        }




        // Unlike in Start, branch order here cannot change the result, since no two names can
        // match at once.
        if (PlayerPrefs.GetString("TrailSkin") == "BelrorixRegenbogenGold")
        {
            ButtonColorWhite();
            BelrorixRegenbogenGoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualBelrorixRegenbogenGoldTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "TropicalRegenbogenGold")
        {
            ButtonColorWhite();
            TropicalRegenbogenGoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualTropicalRegenbogenGoldTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "RohrGold")
        {
            ButtonColorWhite();
            RohrGoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRohrGoldTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "Regenbogen1Gold")
        {
            ButtonColorWhite();
            Regenbogen1GoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogen1GoldTrail;
        }
        if (PlayerPrefs.GetString("TrailSkin") == "Regenbogen2Gold")
        {
            ButtonColorWhite();
            Regenbogen2GoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualRegenbogen2GoldTrail;
        }
        // Last branch. Once the frame's match has run, exactly one button is yellow; if nothing
        // matched, the colours stay as the previous frame left them.
        if (PlayerPrefs.GetString("TrailSkin") == "HeadacheGold")
        {
            ButtonColorWhite();
            HeadacheGoldButton.GetComponent<Image>().color = Color.yellow;
            ActualTrail.GetComponent<RawImage>().texture = ActualHeadacheGoldTrail;
        }

    }

    /// <summary>
    /// Sets the Image colour of all 33 skin buttons to white, the neutral state before Update marks
    /// the selection. Each button goes through GetComponent&lt;Image&gt;(), so every button field
    /// must be assigned and carry an Image, whether its skin is locked or not. A null field throws
    /// a NullReferenceException partway through, leaving the later buttons unchanged and skipping
    /// the yellow tint.
    /// </summary>
    public void ButtonColorWhite()
    {
        BlauWeisButton.GetComponent<Image>().color = Color.white;
        GrünWeisButton.GetComponent<Image>().color = Color.white;
        CyanWeisButton.GetComponent<Image>().color = Color.white;
        HellblauWeisButton.GetComponent<Image>().color = Color.white;
        GelbWeisButton.GetComponent<Image>().color = Color.white;
        OrangeWeisButton.GetComponent<Image>().color = Color.white;
        VioletWeisButton.GetComponent<Image>().color = Color.white;
        TürkisWeisButton.GetComponent<Image>().color = Color.white;
        RotWeisButton.GetComponent<Image>().color = Color.white;
        LilaWeisButton.GetComponent<Image>().color = Color.white;

        // Ten buttons per group in the first two groups, matching the 10 placeholders each.
        LilaGrünButton.GetComponent<Image>().color = Color.white;
        CyanGrünButton.GetComponent<Image>().color = Color.white;
        VioletGrünButton.GetComponent<Image>().color = Color.white;
        CyanGelbGrünButton.GetComponent<Image>().color = Color.white;
        RotGrünButton.GetComponent<Image>().color = Color.white;
        GrünGrünButton.GetComponent<Image>().color = Color.white;
        GelbGrünButton.GetComponent<Image>().color = Color.white;
        GrauGrünButton.GetComponent<Image>().color = Color.white;
        TürkisGrünButton.GetComponent<Image>().color = Color.white;
        OrangeGrünButton.GetComponent<Image>().color = Color.white;

        // Seven Blau buttons, then six Gold ones, for 33 in total, the same count as the branches
        // in Update.
        LaserblauBlauButton.GetComponent<Image>().color = Color.white;
        LasergrünBlauButton.GetComponent<Image>().color = Color.white;
        LasergelbBlauButton.GetComponent<Image>().color = Color.white;
        RegenbogenBlauButton.GetComponent<Image>().color = Color.white;
        SchwarzweisBlauButton.GetComponent<Image>().color = Color.white;
        XRegenbogenBlauButton.GetComponent<Image>().color = Color.white;
        SunsetBlauButton.GetComponent<Image>().color = Color.white;

        BelrorixRegenbogenGoldButton.GetComponent<Image>().color = Color.white;
        TropicalRegenbogenGoldButton.GetComponent<Image>().color = Color.white;
        RohrGoldButton.GetComponent<Image>().color = Color.white;
        Regenbogen1GoldButton.GetComponent<Image>().color = Color.white;
        Regenbogen2GoldButton.GetComponent<Image>().color = Color.white;
        HeadacheGoldButton.GetComponent<Image>().color = Color.white;
    }
    /// <summary>
    /// Stores the given name under TrailSkin as it is, with no check against the 33 names or the
    /// unlock keys. Update shows it in Balls from the next frame, and the trail material changes
    /// only when Start next runs in level1 or UnlimitedLevel. Example: EquipSkin("SunsetBlau")
    /// highlights SunsetBlauButton on the next frame and later gives CubeTrail SunsetBlauMaterial,
    /// while EquipSkin("Sunset") is stored but matches nothing.
    /// </summary>
    public void EquipSkin(string Skin)
    {
        // Overwrites the previous choice. The '<name>Trail' unlock entries are separate keys and
        // stay untouched.
        PlayerPrefs.SetString("TrailSkin", Skin);
    }
}
