/*
 * Manages ball skins, with PlayerPrefs strings as the only state shared across scenes: "BallSkin"
 * holds the equipped skin name, and one key per skin holds "True" once that skin is unlocked. In
 * the "level1" and "UnlimitedLevel" scenes, Start reads "BallSkin" once and puts the matching
 * material on the ball's MeshRenderer. In the "Balls" scene, Start reveals and enables the button
 * of each unlocked skin. Update then polls "BallSkin" every frame to highlight the equipped button
 * yellow and show its preview texture. The public Equip methods and EquipSkin only write
 * "BallSkin" (EquipSkin also sets the effect label), so the highlight and preview change on the
 * next Update, not inside the call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using System;



/// <summary>
/// Each scene that uses this component must have the fields for that scene assigned in the
/// inspector: the code reaches them without null checks, so an unassigned field throws as soon as
/// its line runs. The skin names used as strings in the switches, the unlock checks and the Equip
/// methods must match exactly, umlauts and case included.
/// </summary>
public class SkinsManager : MonoBehaviour
{

    /// <summary>
    /// Used only in the level scenes. Start calls GetComponent&lt;MeshRenderer&gt;() on it for
    /// every recognised skin, so it must carry a MeshRenderer there.
    /// </summary>
    public GameObject Ball;

    /// <summary>
    /// Label that only EquipSkin writes. The per-skin Equip methods leave it unchanged, so after
    /// one of them it still shows the text from the last EquipSkin call.
    /// </summary>
    public TextMeshProUGUI SkinEffect;

    /// <summary>
    /// Preview textures, one per skin, that Start and Update place into ActualSkin's RawImage. Each
    /// texture is tied to its skin only by the hand-written if blocks and switch cases below, not
    /// by any lookup, so a new skin needs its own texture field and an entry in both places.
    /// </summary>
    public Texture ActualBlauWeißSkin;
    public Texture ActualRotWeißSkin;
    public Texture ActualGrünWeißSkin;
    public Texture ActualSchwarzWeißSkin;
    public Texture ActualLilaWeißSkin;
    public Texture ActualOrangeWeißSkin;
    public Texture ActualViolettWeißSkin;
    public Texture ActualKirschrotWeißSkin;
    public Texture ActualCyanWeißSkin;
    public Texture ActualGelbWeißSkin;
    /// <summary>
    /// Green-group previews. The declaration order here differs from the field groups further down,
    /// but only the names matter, since every use refers to the field directly.
    /// </summary>
    public Texture ActualRotGrünSkin;
    public Texture ActualVioletGrünSkin;
    public Texture ActualCyanGrünSkin;
    public Texture ActualGoldGrünSkin;
    public Texture ActualBlauGrünSkin;
    public Texture ActualOrangeGrünSkin;
    public Texture ActualSchwarzgrünGrünSkin;
    public Texture ActualIceGrünSkin;
    public Texture ActualZebraBlauSkin;
    public Texture ActualHummelBlauSkin;
    public Texture ActualMarienkäferBlauSkin;
    public Texture ActualMusterBlauSkin;
    public Texture ActualLilaBlauSkin;
    public Texture ActualBlauÜbergangBlauSkin;
    public Texture ActualSpiraleBlauSkin;
    public Texture ActualSpongeBlauSkin;
    public Texture ActualMosaikBlauSkin;
    /// <summary>
    /// Gold-group previews. TropicalRegenbogenGold is declared among these but is checked fourth of
    /// the gold skins in Start, so order here has no effect.
    /// </summary>
    public Texture ActualRegenbogen1GoldSkin;
    public Texture ActualRegenbogen2GoldSkin;
    public Texture ActualRegenbogen3GoldSkin;
    public Texture ActualTropicalRegenbogenGoldSkin;
    public Texture ActualSunsetGoldSkin;
    public Texture ActualSpiraleRegenbogenGoldSkin;
    public Texture ActualBelrorixRegenbogenGoldSkin;

    /// <summary>
    /// Preview holder in the Balls scene. Start and Update call GetComponent&lt;RawImage&gt;() on
    /// it every time they set a texture, so it must carry a RawImage component.
    /// </summary>
    public GameObject ActualSkin;

    /// <summary>
    /// Each skin has four fields: a placeholder object shown while it is locked, the revealed
    /// object, the button that equips it, and the material applied to the ball in the level scenes.
    /// For an unlocked skin, Start in the Balls scene hides the placeholder and shows the revealed
    /// object.
    /// </summary>
    public GameObject UnrevealedWhite1;
    public GameObject BlauWeiß;
    /// <summary>
    /// Start only ever sets interactable to true, for unlocked skins. Whether a locked skin's
    /// button is clickable therefore depends on the value set in the inspector.
    /// </summary>
    public Button BlauWeißButton;
    public Material BlauWeißMaterial;

    public GameObject UnrevealedWhite2;
    public GameObject GelbWeiß;
    public Button GelbWeißButton;
    public Material GelbWeißMaterial;

    public GameObject UnrevealedWhite3;
    public GameObject RotWeiß;
    public Button RotWeißButton;
    public Material RotWeißMaterial;

    public GameObject UnrevealedWhite4;
    public GameObject GrünWeiß;
    public Button GrünWeißButton;
    public Material GrünWeißMaterial;

    public GameObject UnrevealedWhite5;
    public GameObject SchwarzWeiß;
    public Button SchwarzWeißButton;
    public Material SchwarzWeißMaterial;

    public GameObject UnrevealedWhite6;
    public GameObject LilaWeiß;
    public Button LilaWeißButton;
    public Material LilaWeißMaterial;

    public GameObject UnrevealedWhite7;
    public GameObject OrangeWeiß;
    public Button OrangeWeißButton;
    public Material OrangeWeißMaterial;

    public GameObject UnrevealedWhite8;
    public GameObject ViolettWeiß;
    public Button ViolettWeißButton;
    public Material ViolettWeißMaterial;

    public GameObject UnrevealedWhite9;
    public GameObject KirschrotWeiß;
    /// <summary>
    /// This button field is spelled with a lowercase "w", and that exact spelling is used in Start,
    /// Update and ButtonColorWhite.
    /// </summary>
    public Button KirschrotweißButton;
    public Material KirschrotWeißMaterial;

    public GameObject UnrevealedWhite10;
    public GameObject CyanWeiß;
    public Button CyanWeißButton;
    public Material CyanWeißMaterial;

    /// <summary>
    /// Green skins. The placeholder numbers follow this declaration order, not the order of the
    /// unlock checks in Start. For example, GoldGrün uses UnrevealedGrün4 and SchwarzgrünGrün uses
    /// UnrevealedGrün7, although Start checks SchwarzgrünGrün first.
    /// </summary>
    public GameObject UnrevealedGrün1;
    public GameObject RotGrün;
    public Button RotGrünButton;
    public Material RotGrünMaterial;

    public GameObject UnrevealedGrün2;
    public GameObject VioletGrün;
    public Button VioletGrünButton;
    public Material VioletGrünMaterial;

    public GameObject UnrevealedGrün3;
    public GameObject CyanGrün;
    public Button CyanGrünButton;
    public Material CyanGrünMaterial;

    public GameObject UnrevealedGrün4;
    public GameObject GoldGrün;
    public Button GoldGrünButton;
    public Material GoldGrünMaterial;

    public GameObject UnrevealedGrün5;
    public GameObject BlauGrün;
    public Button BlauGrünButton;
    public Material BlauGrünMaterial;

    public GameObject UnrevealedGrün6;
    public GameObject OrangeGrün;
    public Button OrangeGrünButton;
    public Material OrangeGrünMaterial;

    public GameObject UnrevealedGrün7;
    public GameObject SchwarzgrünGrün;
    public Button SchwarzgrünGrünButton;
    public Material SchwarzgrünGrünMaterial;

    public GameObject UnrevealedGrün8;
    public GameObject IceGrün;
    public Button IceGrünButton;
    public Material IceGrünMaterial;

    /// <summary>
    /// Blue skins, nine in all, numbered UnrevealedBlau1 to UnrevealedBlau9 in this declaration
    /// order; MosaikBlau takes the fifth placeholder.
    /// </summary>
    public GameObject UnrevealedBlau1;
    public GameObject ZebraBlau;
    public Button ZebraBlauButton;
    public Material ZebraBlauMaterial;

    public GameObject UnrevealedBlau2;
    public GameObject HummelBlau;
    public Button HummelBlauButton;
    public Material HummelBlauMaterial;

    public GameObject UnrevealedBlau3;
    public GameObject MarienkäferBlau;
    public Button MarienkäferBlauButton;
    public Material MarienkäferBlauMaterial;

    public GameObject UnrevealedBlau4;
    public GameObject MusterBlau;
    public Button MusterBlauButton;
    public Material MusterBlauMaterial;

    public GameObject UnrevealedBlau5;
    public GameObject MosaikBlau;
    public Button MosaikBlauButton;
    public Material MosaikBlauMaterial;

    public GameObject UnrevealedBlau6;
    public GameObject LilaBlau;
    public Button LilaBlauButton;
    public Material LilaBlauMaterial;

    public GameObject UnrevealedBlau7;
    public GameObject BlauÜbergangBlau;
    public Button BlauÜbergangBlauButton;
    public Material BlauÜbergangBlauMaterial;

    public GameObject UnrevealedBlau8;
    public GameObject SpiraleBlau;
    public Button SpiraleBlauButton;
    public Material SpiraleBlauMaterial;

    public GameObject UnrevealedBlau9;
    public GameObject SpongeBlau;
    public Button SpongeBlauButton;
    public Material SpongeBlauMaterial;

    /// <summary>
    /// Gold skins, seven in all. UnrevealedGold4 to UnrevealedGold7 pair with
    /// TropicalRegenbogenGold, SunsetGold, BelrorixRegenbogenGold and SpiraleRegenbogenGold, in
    /// that order.
    /// </summary>
    public GameObject UnrevealedGold1;
    public GameObject Regenbogen1Gold;
    public Button Regenbogen1GoldButton;
    public Material Regenbogen1GoldMaterial;

    public GameObject UnrevealedGold2;
    public GameObject Regenbogen2Gold;
    public Button Regenbogen2GoldButton;
    public Material Regenbogen2GoldMaterial;

    public GameObject UnrevealedGold3;
    public GameObject Regenbogen3Gold;
    public Button Regenbogen3GoldButton;
    public Material Regenbogen3GoldMaterial;

    public GameObject UnrevealedGold4;
    public GameObject TropicalRegenbogenGold;
    public Button TropicalRegenbogenGoldButton;
    public Material TropicalRegenbogenGoldMaterial;

    public GameObject UnrevealedGold5;
    public GameObject SunsetGold;
    public Button SunsetGoldButton;
    public Material SunsetGoldMaterial; 
    
    public GameObject UnrevealedGold6;
    public GameObject BelrorixRegenbogenGold;
    public Button BelrorixRegenbogenGoldButton;
    public Material BelrorixRegenbogenGoldMaterial; 
    
    public GameObject UnrevealedGold7;
    public GameObject SpiraleRegenbogenGold;
    public Button SpiraleRegenbogenGoldButton;
    public Material SpiraleRegenbogenGoldMaterial;


    /// <summary>
    /// Runs once when the scene loads and branches on the scene name. The level branch styles the
    /// ball, and the Balls branch builds the unlocked state of the skin menu. Any other scene does
    /// nothing here.
    /// </summary>
    void Start()
    {
        // Read once and compared by exact, case-sensitive string equality, so a scene under any
        // other name skips both branches.
        var ActualScene = SceneManager.GetActiveScene();
        if (ActualScene.name == "level1" || ActualScene.name == "UnlimitedLevel")
        {
            // GetString returns an empty string for a missing key. On a first run with nothing
            // equipped, no case matches and the ball keeps the material it was given in the scene.
            // The same holds for any stored name that is misspelled or unknown.
            switch (PlayerPrefs.GetString("BallSkin"))
            {
                case "BlauWeiß":
                    // Assigning through the renderer's material property replaces the ball's
                    // material for this scene only; nothing is written back to PlayerPrefs here.
                    Ball.GetComponent<MeshRenderer>().material = BlauWeißMaterial;
                    break;
                    
                case "RotWeiß":
                    Ball.GetComponent<MeshRenderer>().material = RotWeißMaterial;
                    break;
                    
                case "GrünWeiß":
                    Ball.GetComponent<MeshRenderer>().material = GrünWeißMaterial;
                    break;
                    
                case "GelbWeiß":
                    Ball.GetComponent<MeshRenderer>().material = GelbWeißMaterial;
                    break;
                    
                case "SchwarzWeiß":
                    Ball.GetComponent<MeshRenderer>().material = SchwarzWeißMaterial;
                    break;
                    
                case "LilaWeiß":
                    Ball.GetComponent<MeshRenderer>().material = LilaWeißMaterial;
                    break;
                    
                case "OrangeWeiß":
                    Ball.GetComponent<MeshRenderer>().material = OrangeWeißMaterial;
                    break;
                    
                case "ViolettWeiß":
                    Ball.GetComponent<MeshRenderer>().material = ViolettWeißMaterial;
                    break;
                    
                case "KirschrotWeiß":
                    Ball.GetComponent<MeshRenderer>().material = KirschrotWeißMaterial;
                    break;
                    
                case "CyanWeiß":
                    Ball.GetComponent<MeshRenderer>().material = CyanWeißMaterial;
                    break;
                    
                // Green skins start here. Every case below follows the same pattern: one skin name
                // maps to one material field.
                case "RotGrün":
                    Ball.GetComponent<MeshRenderer>().material = RotGrünMaterial;
                    break;
                    
                case "VioletGrün":
                    Ball.GetComponent<MeshRenderer>().material = VioletGrünMaterial;
                    break;
                    
                case "CyanGrün":
                    Ball.GetComponent<MeshRenderer>().material = CyanGrünMaterial;
                    break;
                    
                // The case order differs from the field declaration order, which is harmless in a
                // switch on strings, since each name is matched on its own.
                case "SchwarzgrünGrün":
                    Ball.GetComponent<MeshRenderer>().material = SchwarzgrünGrünMaterial;
                    break;
                                        
                case "GoldGrün":
                    Ball.GetComponent<MeshRenderer>().material = GoldGrünMaterial;
                    break;
                    
                case "OrangeGrün":
                    Ball.GetComponent<MeshRenderer>().material = OrangeGrünMaterial;
                    break;
                    
                case "BlauGrün":
                    Ball.GetComponent<MeshRenderer>().material = BlauGrünMaterial;
                    break;
                    
                case "IceGrün":
                    Ball.GetComponent<MeshRenderer>().material = IceGrünMaterial;
                    break;
                    
                // Blue skins. The stored string must match the case label exactly, so
                // "MarienkäferBlau" and "BlauÜbergangBlau" need the same umlauts wherever they are
                // written.
                case "ZebraBlau":
                    Ball.GetComponent<MeshRenderer>().material = ZebraBlauMaterial;
                    break;
                    
                case "HummelBlau":
                    Ball.GetComponent<MeshRenderer>().material = HummelBlauMaterial;
                    break;
                    
                case "MarienkäferBlau":
                    Ball.GetComponent<MeshRenderer>().material = MarienkäferBlauMaterial;
                    break;
                    
                case "MusterBlau":
                    Ball.GetComponent<MeshRenderer>().material = MusterBlauMaterial;
                    break;
                    
                case "MosaikBlau":
                    Ball.GetComponent<MeshRenderer>().material = MosaikBlauMaterial;
                    break;
                    
                case "LilaBlau":
                    Ball.GetComponent<MeshRenderer>().material = LilaBlauMaterial;
                    break;
                    
                case "BlauÜbergangBlau":
                    Ball.GetComponent<MeshRenderer>().material = BlauÜbergangBlauMaterial;
                    break;
                    
                case "SpiraleBlau":
                    Ball.GetComponent<MeshRenderer>().material = SpiraleBlauMaterial;
                    break;
                    
                case "SpongeBlau":
                    Ball.GetComponent<MeshRenderer>().material = SpongeBlauMaterial;
                    break;

                // Gold skins. Their materials are set the same way as the others; any gameplay
                // effect suggested by the EquipSkin label is not applied in this method.
                case "Regenbogen1Gold":
                    Ball.GetComponent<MeshRenderer>().material = Regenbogen1GoldMaterial;
                    break; 
                    
                case "Regenbogen2Gold":
                    Ball.GetComponent<MeshRenderer>().material = Regenbogen2GoldMaterial;
                    break; 
                case "Regenbogen3Gold":
                    Ball.GetComponent<MeshRenderer>().material = Regenbogen3GoldMaterial;
                    break; 
                    
                case "SunsetGold":
                    Ball.GetComponent<MeshRenderer>().material = SunsetGoldMaterial;
                    break; 
                    
                case "BelrorixRegenbogenGold":
                    Ball.GetComponent<MeshRenderer>().material = BelrorixRegenbogenGoldMaterial;
                    break; 
                    
                case "SpiraleRegenbogenGold":
                    Ball.GetComponent<MeshRenderer>().material = SpiraleRegenbogenGoldMaterial;
                    break; 
                    
                case "TropicalRegenbogenGold":
                    Ball.GetComponent<MeshRenderer>().material = TropicalRegenbogenGoldMaterial;
                    break;
            }

        }
        
        
        // Skin menu branch. Every skin has an if block below that checks its own unlock key, and
        // the blocks run one after another with no early exit.
        if (ActualScene.name == "Balls")
        {
            //BALLSCENE CODE

            PlayerPrefs.SetString("RotWeiß", "True");

            // The unconditional write just above stores "True" for RotWeiß before any check, so
            // the RotWeiß block always runs. At least that skin is therefore revealed and enabled.
            // Each check compares with "True" exactly: a missing key (empty string) or a value
            // such as "true" counts as locked.
            if (PlayerPrefs.GetString("BlauWeiß") == "True")
            {
                BlauWeiß.SetActive(true);
                UnrevealedWhite1.SetActive(false);
                BlauWeißButton.interactable = true;
                // Each unlocked block overwrites the preview texture, so after Start the preview
                // shows the last unlocked skin in block order. For example, with only RotWeiß and
                // ZebraBlau unlocked, the ZebraBlau block runs later and its texture stays. Update
                // then replaces the preview whenever "BallSkin" names a known skin.
                ActualSkin.GetComponent<RawImage>().texture = ActualBlauWeißSkin;
            }

            if (PlayerPrefs.GetString("GelbWeiß") == "True")
            {
                GelbWeiß.SetActive(true);
                UnrevealedWhite2.SetActive(false);
                GelbWeißButton.interactable = true; 
                ActualSkin.GetComponent<RawImage>().texture = ActualGelbWeißSkin;
            }
                

            // Always taken, because of the write at the top of this branch.
            if (PlayerPrefs.GetString("RotWeiß") == "True")
            {
                RotWeiß.SetActive(true);
                UnrevealedWhite3.SetActive(false);
                RotWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualRotWeißSkin;
            }
                

            // Same pattern as above: reveal, hide the placeholder, enable the button, set the
            // preview.
            if (PlayerPrefs.GetString("GrünWeiß") == "True")
            {
                GrünWeiß.SetActive(true);
                UnrevealedWhite4.SetActive(false);
                GrünWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualGrünWeißSkin;
            }
                

            if (PlayerPrefs.GetString("SchwarzWeiß") == "True")
            {
                SchwarzWeiß.SetActive(true);
                UnrevealedWhite5.SetActive(false);
                SchwarzWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSchwarzWeißSkin;
            }
                

            if (PlayerPrefs.GetString("LilaWeiß") == "True")
            {
                LilaWeiß.SetActive(true);
                UnrevealedWhite6.SetActive(false);
                LilaWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualLilaWeißSkin;
            }
                

            if (PlayerPrefs.GetString("OrangeWeiß") == "True")
            {
                OrangeWeiß.SetActive(true);
                UnrevealedWhite7.SetActive(false);
                OrangeWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualOrangeWeißSkin;
            }
                

            if (PlayerPrefs.GetString("ViolettWeiß") == "True")
            {
                ViolettWeiß.SetActive(true);
                UnrevealedWhite8.SetActive(false);
                ViolettWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualViolettWeißSkin;
            }
                

            if (PlayerPrefs.GetString("KirschrotWeiß") == "True")
            {
                KirschrotWeiß.SetActive(true);
                UnrevealedWhite9.SetActive(false);
                KirschrotweißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualKirschrotWeißSkin;
            }
                

            if (PlayerPrefs.GetString("CyanWeiß") == "True")
            {
                CyanWeiß.SetActive(true);
                UnrevealedWhite10.SetActive(false);
                CyanWeißButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualCyanWeißSkin;
            }
            

            // Green unlock checks start here. From this point the checks do not follow the
            // placeholder numbering.
            if (PlayerPrefs.GetString("RotGrün") == "True")
            {
                RotGrün.SetActive(true);
                UnrevealedGrün1.SetActive(false);
                RotGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualRotGrünSkin;
            }
                

            if (PlayerPrefs.GetString("VioletGrün") == "True")
            {
                VioletGrün.SetActive(true);
                UnrevealedGrün2.SetActive(false);
                VioletGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualVioletGrünSkin;
            }
                

            if (PlayerPrefs.GetString("CyanGrün") == "True")
            {
                CyanGrün.SetActive(true);
                UnrevealedGrün3.SetActive(false);
                CyanGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualCyanGrünSkin;
            }
                

            // Pairs with UnrevealedGrün7, not Grün4, because the placeholders follow the field
            // declarations.
            if (PlayerPrefs.GetString("SchwarzgrünGrün") == "True")
            {
                SchwarzgrünGrün.SetActive(true);
                UnrevealedGrün7.SetActive(false);
                SchwarzgrünGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSchwarzgrünGrünSkin;
            }
                

            // Pairs with UnrevealedGrün4, matching its declaration beside GoldGrün.
            if (PlayerPrefs.GetString("GoldGrün") == "True")
            {
                GoldGrün.SetActive(true);
                UnrevealedGrün4.SetActive(false);
                GoldGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualGoldGrünSkin;
            }
                        

            // Uses UnrevealedGrün6; BlauGrün below uses UnrevealedGrün5.
            if (PlayerPrefs.GetString("OrangeGrün") == "True")
            {
                OrangeGrün.SetActive(true);
                UnrevealedGrün6.SetActive(false);
                OrangeGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualOrangeGrünSkin;
            }
                

            if (PlayerPrefs.GetString("BlauGrün") == "True")
            {
                BlauGrün.SetActive(true);
                UnrevealedGrün5.SetActive(false);
                BlauGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualBlauGrünSkin;
            }
                

            if (PlayerPrefs.GetString("IceGrün") == "True")
            {
                IceGrün.SetActive(true);
                UnrevealedGrün8.SetActive(false);
                IceGrünButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualIceGrünSkin;
            }
                

            // Blue unlock checks. All nine use UnrevealedBlau1 to UnrevealedBlau9, in the order
            // the fields are declared.
            if (PlayerPrefs.GetString("ZebraBlau") == "True")
            {
                ZebraBlau.SetActive(true);
                UnrevealedBlau1.SetActive(false);
                ZebraBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualZebraBlauSkin;
            }
                

            if (PlayerPrefs.GetString("HummelBlau") == "True")
            {
                HummelBlau.SetActive(true);
                UnrevealedBlau2.SetActive(false);
                HummelBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualHummelBlauSkin;
            }
                

            if (PlayerPrefs.GetString("MarienkäferBlau") == "True")
            {
                MarienkäferBlau.SetActive(true);
                UnrevealedBlau3.SetActive(false);
                MarienkäferBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualMarienkäferBlauSkin;
            }
                

            if (PlayerPrefs.GetString("MusterBlau") == "True")
            {
                MusterBlau.SetActive(true);
                UnrevealedBlau4.SetActive(false);
                MusterBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualMusterBlauSkin;
            }
                

            // MosaikBlau is checked fifth and uses UnrevealedBlau5.
            if (PlayerPrefs.GetString("MosaikBlau") == "True")
            {
                MosaikBlau.SetActive(true);
                UnrevealedBlau5.SetActive(false);
                MosaikBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualMosaikBlauSkin;
            }
            

            if (PlayerPrefs.GetString("LilaBlau") == "True")
            {
                LilaBlau.SetActive(true);
                UnrevealedBlau6.SetActive(false);
                LilaBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualLilaBlauSkin;
            }
                

            if (PlayerPrefs.GetString("BlauÜbergangBlau") == "True")
            {
                BlauÜbergangBlau.SetActive(true);
                UnrevealedBlau7.SetActive(false);
                BlauÜbergangBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualBlauÜbergangBlauSkin;
            }
                

            if (PlayerPrefs.GetString("SpiraleBlau") == "True")
            {
                SpiraleBlau.SetActive(true);
                UnrevealedBlau8.SetActive(false);
                SpiraleBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSpiraleBlauSkin;
            }
                

            if (PlayerPrefs.GetString("SpongeBlau") == "True")
            {
                SpongeBlau.SetActive(true);
                UnrevealedBlau9.SetActive(false);
                SpongeBlauButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSpongeBlauSkin;
            }
                            

            // Gold unlock checks. These run last, so any unlocked gold skin overrides the preview
            // set by earlier blocks.
            if (PlayerPrefs.GetString("Regenbogen1Gold") == "True")
            {
                Regenbogen1Gold.SetActive(true);
                UnrevealedGold1.SetActive(false);
                Regenbogen1GoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen1GoldSkin;
            }
                
                
            if (PlayerPrefs.GetString("Regenbogen2Gold") == "True")
            {
                Regenbogen2Gold.SetActive(true);
                UnrevealedGold2.SetActive(false);
                Regenbogen2GoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen2GoldSkin;
            }
                
                
            if (PlayerPrefs.GetString("Regenbogen3Gold") == "True")
            {
                Regenbogen3Gold.SetActive(true);
                UnrevealedGold3.SetActive(false);
                Regenbogen3GoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen3GoldSkin;
            }
            
            // TropicalRegenbogenGold is checked fourth and uses UnrevealedGold4.
            if (PlayerPrefs.GetString("TropicalRegenbogenGold") == "True")
            {
                TropicalRegenbogenGold.SetActive(true);
                UnrevealedGold4.SetActive(false);
                TropicalRegenbogenGoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualTropicalRegenbogenGoldSkin;
            }
            
            if (PlayerPrefs.GetString("SunsetGold") == "True")
            {
                SunsetGold.SetActive(true);
                UnrevealedGold5.SetActive(false);
                SunsetGoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSunsetGoldSkin;
            }
            
            if (PlayerPrefs.GetString("BelrorixRegenbogenGold") == "True")
            {
                BelrorixRegenbogenGold.SetActive(true);
                UnrevealedGold6.SetActive(false);
                BelrorixRegenbogenGoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualBelrorixRegenbogenGoldSkin;
            }
            
            // The last block of all. If this skin is unlocked, its texture is the one left in the
            // preview when Start ends.
            if (PlayerPrefs.GetString("SpiraleRegenbogenGold") == "True")
            {
                SpiraleRegenbogenGold.SetActive(true);
                UnrevealedGold7.SetActive(false);
                SpiraleRegenbogenGoldButton.interactable = true;
                ActualSkin.GetComponent<RawImage>().texture = ActualSpiraleRegenbogenGoldSkin;
            }
        }
    }

    /// <summary>
    /// Runs every frame. It does real work only in the Balls scene, where it keeps the button
    /// highlight and the preview in line with the stored "BallSkin". Because it polls, a change
    /// written by any Equip method appears on the next frame.
    /// </summary>
    void Update()
    {
        // The scene is looked up every frame, not cached. In the level scenes this branch is
        // skipped, so the button fields need not be assigned there.
        var ActualScene = SceneManager.GetActiveScene();
        if (ActualScene.name == "Balls")
        {
            // Read from PlayerPrefs every frame. An empty or unknown value matches no case: button
            // colours and the preview then keep whatever state they had, such as the texture left
            // by Start.
            switch (PlayerPrefs.GetString("BallSkin"))
            {
                case "BlauWeiß":
                    // All buttons are reset to white first, then the equipped one turns yellow.
                    // Reversing this order would overwrite the yellow with white. Doing it on
                    // every match means at most one button is yellow after a frame with a known
                    // skin.
                    ButtonColorWhite();
                    // Colours the Image component on the button's own object, so each button needs
                    // an Image next to its Button.
                    BlauWeißButton.GetComponent<Image>().color = Color.yellow;
                    // Overrides the texture Start left in place. For example, if Start ended on
                    // ZebraBlau but "BallSkin" is "RotWeiß", the preview switches to RotWeiß on
                    // the first frame.
                    ActualSkin.GetComponent<RawImage>().texture = ActualBlauWeißSkin;
                    break;

                case "GelbWeiß":
                    ButtonColorWhite();
                    GelbWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualGelbWeißSkin;
                    break;

                case "RotWeiß":
                    ButtonColorWhite();
                    RotWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualRotWeißSkin;
                    break;

                case "GrünWeiß":
                    ButtonColorWhite();
                    GrünWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualGrünWeißSkin;
                    break;

                case "SchwarzWeiß":
                    ButtonColorWhite();
                    SchwarzWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSchwarzWeißSkin;
                    break;

                case "LilaWeiß":
                    ButtonColorWhite();
                    LilaWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualLilaWeißSkin;
                    break;

                case "OrangeWeiß":
                    ButtonColorWhite();
                    OrangeWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualOrangeWeißSkin;
                    break;

                case "ViolettWeiß":
                    ButtonColorWhite();
                    ViolettWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualViolettWeißSkin;
                    break;

                // Uses the lowercase-w button field, the same one Start enables.
                case "KirschrotWeiß":
                    ButtonColorWhite();
                    KirschrotweißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualKirschrotWeißSkin;
                    break;

                case "CyanWeiß":
                    ButtonColorWhite();
                    CyanWeißButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualCyanWeißSkin;
                    break;

                // Green cases. Each one repeats the reset, highlight and preview steps with its
                // own fields.
                case "RotGrün":
                    ButtonColorWhite();
                    RotGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualRotGrünSkin;
                    break;

                case "VioletGrün":
                    ButtonColorWhite();
                    VioletGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualVioletGrünSkin;
                    break;

                case "CyanGrün":
                    ButtonColorWhite();
                    CyanGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualCyanGrünSkin;
                    break;

                case "SchwarzgrünGrün":
                    ButtonColorWhite();
                    SchwarzgrünGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSchwarzgrünGrünSkin;
                    break;

                case "GoldGrün":
                    ButtonColorWhite();
                    GoldGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualGoldGrünSkin;
                    break;

                case "OrangeGrün":
                    ButtonColorWhite();
                    OrangeGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualOrangeGrünSkin;
                    break;

                case "BlauGrün":
                    ButtonColorWhite();
                    BlauGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualBlauGrünSkin;
                    break;

                case "IceGrün":
                    ButtonColorWhite();
                    IceGrünButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualIceGrünSkin;
                    break;

                // Blue cases, same three steps.
                case "ZebraBlau":
                    ButtonColorWhite();
                    ZebraBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualZebraBlauSkin;
                    break;

                case "HummelBlau":
                    ButtonColorWhite();
                    HummelBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualHummelBlauSkin;
                    break;

                case "MarienkäferBlau":
                    ButtonColorWhite();
                    MarienkäferBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualMarienkäferBlauSkin;
                    break;

                case "MusterBlau":
                    ButtonColorWhite();
                    MusterBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualMusterBlauSkin;
                    break;

                case "MosaikBlau":
                    ButtonColorWhite();
                    MosaikBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualMosaikBlauSkin;
                    break;

                case "LilaBlau":
                    ButtonColorWhite();
                    LilaBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualLilaBlauSkin;
                    break;

                case "BlauÜbergangBlau":
                    ButtonColorWhite();
                    BlauÜbergangBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualBlauÜbergangBlauSkin;
                    break;

                case "SpiraleBlau":
                    ButtonColorWhite();
                    SpiraleBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSpiraleBlauSkin;
                    break;

                case "SpongeBlau":
                    ButtonColorWhite();
                    SpongeBlauButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSpongeBlauSkin;
                    break;

                // Gold cases. Apart from the field names, they are identical to the others.
                case "Regenbogen1Gold":
                    ButtonColorWhite();
                    Regenbogen1GoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen1GoldSkin;
                    break;

                case "Regenbogen2Gold":
                    ButtonColorWhite();
                    Regenbogen2GoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen2GoldSkin;
                    break;

                case "Regenbogen3Gold":
                    ButtonColorWhite();
                    Regenbogen3GoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualRegenbogen3GoldSkin;
                    break;
                    
                case "TropicalRegenbogenGold":
                    ButtonColorWhite();
                    TropicalRegenbogenGoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualTropicalRegenbogenGoldSkin;
                    break;
                    
                case "SunsetGold":
                    ButtonColorWhite();
                    SunsetGoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSunsetGoldSkin;
                    break;
                    
                case "BelrorixRegenbogenGold":
                    ButtonColorWhite();
                    BelrorixRegenbogenGoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualBelrorixRegenbogenGoldSkin;
                    break;
                    
                // The last case. Any skin added later needs a case here, or its button is never
                // highlighted and its preview never shown after equipping.
                case "SpiraleRegenbogenGold":
                    ButtonColorWhite();
                    SpiraleRegenbogenGoldButton.GetComponent<Image>().color = Color.yellow;
                    ActualSkin.GetComponent<RawImage>().texture = ActualSpiraleRegenbogenGoldSkin;
                    break;
            }
        }
    }

    /// <summary>
    /// Resets the Image colour of all 34 skin buttons to white. Update calls it before each
    /// highlight, and because it is public it can also be wired up elsewhere. It touches every
    /// button field, so all of them must be assigned in any scene where it runs.
    /// </summary>
    public void ButtonColorWhite()
    {
        // White skins, in the same order as their groups in Start.
        BlauWeißButton.GetComponent<Image>().color = Color.white;
        GelbWeißButton.GetComponent<Image>().color = Color.white;
        RotWeißButton.GetComponent<Image>().color = Color.white;
        GrünWeißButton.GetComponent<Image>().color = Color.white;
        SchwarzWeißButton.GetComponent<Image>().color = Color.white;
        LilaWeißButton.GetComponent<Image>().color = Color.white;
        OrangeWeißButton.GetComponent<Image>().color = Color.white;
        ViolettWeißButton.GetComponent<Image>().color = Color.white;
        KirschrotweißButton.GetComponent<Image>().color = Color.white;
        CyanWeißButton.GetComponent<Image>().color = Color.white;
        // Green skins.
        RotGrünButton.GetComponent<Image>().color = Color.white;
        VioletGrünButton.GetComponent<Image>().color = Color.white;
        CyanGrünButton.GetComponent<Image>().color = Color.white;
        SchwarzgrünGrünButton.GetComponent<Image>().color = Color.white;
        GoldGrünButton.GetComponent<Image>().color = Color.white;
        OrangeGrünButton.GetComponent<Image>().color = Color.white;
        BlauGrünButton.GetComponent<Image>().color = Color.white;
        IceGrünButton.GetComponent<Image>().color = Color.white;
        // Blue skins. MusterBlau is reset before MarienkäferBlau here; order has no effect, since
        // every button gets the same colour.
        ZebraBlauButton.GetComponent<Image>().color = Color.white;
        HummelBlauButton.GetComponent<Image>().color = Color.white;
        MusterBlauButton.GetComponent<Image>().color = Color.white;
        MarienkäferBlauButton.GetComponent<Image>().color = Color.white;
        MosaikBlauButton.GetComponent<Image>().color = Color.white;
        LilaBlauButton.GetComponent<Image>().color = Color.white;
        BlauÜbergangBlauButton.GetComponent<Image>().color = Color.white;
        SpiraleBlauButton.GetComponent<Image>().color = Color.white;
        SpongeBlauButton.GetComponent<Image>().color = Color.white;
        // Gold skins. A new button must be added here as well, or it can stay yellow after another
        // skin is equipped.
        Regenbogen1GoldButton.GetComponent<Image>().color = Color.white;
        Regenbogen2GoldButton.GetComponent<Image>().color = Color.white;
        Regenbogen3GoldButton.GetComponent<Image>().color = Color.white;
        TropicalRegenbogenGoldButton.GetComponent<Image>().color = Color.white;
        SunsetGoldButton.GetComponent<Image>().color = Color.white;
        BelrorixRegenbogenGoldButton.GetComponent<Image>().color = Color.white;
        SpiraleRegenbogenGoldButton.GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Each per-skin Equip method only stores the skin name under "BallSkin". None of them reads
    /// the skin's unlock key or touches the UI. The highlight and preview follow through Update,
    /// and the ball's material changes the next time a level scene runs Start.
    /// </summary>
    public void EquipBlauWeiß()
    {
        //EQUIP CODE FÜR BLAUWEISS
        PlayerPrefs.SetString("BallSkin", "BlauWeiß");
    }

    /// <summary>
    /// RotWeiß is the skin that Start in the Balls scene always marks as unlocked.
    /// </summary>
    public void EquipRotWeiß()
    {
        //EQUIP CODE FÜR ROTWEISS
        PlayerPrefs.SetString("BallSkin", "RotWeiß");
    }

    public void EquipGelbWeiß()
    {
        //EQUIP CODE FÜR GELBWEISS
        PlayerPrefs.SetString("BallSkin", "GelbWeiß");
    }

    public void EquipGrünWeiß()
    {
        //EQUIP CODE FÜR GRÜNWEISS
        PlayerPrefs.SetString("BallSkin", "GrünWeiß");
    }

    public void EquipSchwarzWeiß()
    {
        //EQUIP CODE FÜR SCHWARZWEISS
        PlayerPrefs.SetString("BallSkin", "SchwarzWeiß");
    }

    public void EquipLilaWeiß()
    {
        //EQUIP CODE FÜR LILAWEISS
        PlayerPrefs.SetString("BallSkin", "LilaWeiß");

    }

    public void EquipOrangeWeiß()
    {
        //EQUIP CODE FÜR ORANGEWEISS
        PlayerPrefs.SetString("BallSkin", "OrangeWeiß");

    }

    public void EquipViolettWeiß()
    {
        //EQUIP CODE FÜR VIOLETTWEISS
        PlayerPrefs.SetString("BallSkin", "ViolettWeiß");

    }

    public void EquipKirschrotWeiß()
    {
        //EQUIP CODE FÜR KIRSCHROTWEISS
        PlayerPrefs.SetString("BallSkin", "KirschrotWeiß");

    }

    public void EquipCyanWeiß()
    {
        //EQUIP CODE FÜR CYANWEISS
        PlayerPrefs.SetString("BallSkin", "CyanWeiß");

    }

    /// <summary>
    /// Green Equip methods. Their order differs from the switches, which only matters for
    /// readability.
    /// </summary>
    public void EquipRotGrün()
    {
        //EQUIP CODE FÜR ROTGRÜN
        PlayerPrefs.SetString("BallSkin", "RotGrün");
    }

    public void EquipBlauGrün()
    {
        //EQUIP CODE FÜR BLAUGRÜN
        PlayerPrefs.SetString("BallSkin", "BlauGrün");
    }

    public void EquipVioletGrün()
    {
        //EQUIP CODE FÜR VIOLETGRÜN
        PlayerPrefs.SetString("BallSkin", "VioletGrün");
    }

    public void EquipCyanGrün()
    {
        //EQUIP CODE FÜR CYANGRÜN
        PlayerPrefs.SetString("BallSkin", "CyanGrün");
    }

    public void EquipOrangeGrün()
    {
        //EQUIP CODE FÜR ORANGEGRÜN
        PlayerPrefs.SetString("BallSkin", "OrangeGrün");

    }

    public void EquipSchwarzgrünGrün()
    {
        //EQUIP CODE FÜR SCHWARZGRÜNGRÜN
        PlayerPrefs.SetString("BallSkin", "SchwarzgrünGrün");
    }

    public void EquipGoldGrün()
    {
        //EQUIP CODE FÜR GOLDGRÜN
        PlayerPrefs.SetString("BallSkin", "GoldGrün");

    }

    public void EquipIceGrün()
    {
        //EQUIP CODE FÜR ICEGRÜN
        PlayerPrefs.SetString("BallSkin", "IceGrün");

    }

    /// <summary>
    /// Blue Equip methods, one for each of the nine blue skins.
    /// </summary>
    public void EquipZebraBlau()
    {
        //EQUIP CODE FÜR ZEBRABLAU
        PlayerPrefs.SetString("BallSkin", "ZebraBlau");
    }

    public void EquipHummelBlau()
    {
        //EQUIP CODE FÜR HUMMELBLAU
        PlayerPrefs.SetString("BallSkin", "HummelBlau");

    }

    public void EquipMarienkäferBlau()
    {
        //EQUIP CODE FÜR MARIENKÄFERBLAU
        PlayerPrefs.SetString("BallSkin", "MarienkäferBlau");

    }

    public void EquipMusterBlau()
    {
        //EQUIP CODE FÜR MUSTERBLAU
        PlayerPrefs.SetString("BallSkin", "MusterBlau");

    }

    public void EquipMosaikBlau()
    {
        //EQUIP CODE FÜR MOSAIKBLAU
        PlayerPrefs.SetString("BallSkin", "MosaikBlau");
    }

    public void EquipLilaBlau()
    {
        //EQUIP CODE FÜR LILABLAU
        PlayerPrefs.SetString("BallSkin", "LilaBlau");

    }

    /// <summary>
    /// The stored value includes the umlaut and must equal the case labels in Start and Update
    /// exactly.
    /// </summary>
    public void EquipBlauÜbergangBlau()
    {
        //EQUIP CODE FÜR BLAÜBERGANGBLAU
        PlayerPrefs.SetString("BallSkin", "BlauÜbergangBlau");
    }

    public void EquipSpiraleBlau()
    {
        //EQUIP CODE FÜR SPIRALEBLAU
        PlayerPrefs.SetString("BallSkin", "SpiraleBlau");

    }

    public void EquipSpongeBlau()
    {
        //EQUIP CODE FÜR SPONGEBLAU
        PlayerPrefs.SetString("BallSkin", "SpongeBlau");
    }

    /// <summary>
    /// The only gold skin with its own Equip method. The other gold skins can be stored through
    /// EquipSkin, which takes the name as a string.
    /// </summary>
    public void EquipRegenbogen1Gold()
    {
        //EQUIP CODE FÜR REGENBOGEN1GOLD
        PlayerPrefs.SetString("BallSkin", "Regenbogen1Gold");
    }

    /// <summary>
    /// Stores any given skin name and shows a text for its effect. For skins without a listed
    /// effect it shows "No Effect". Only the label changes here; the highlight and preview follow
    /// through Update.
    /// </summary>
    public void EquipSkin(string skin)
    {
        // Written before the switch, so even a name that matches no case is stored. Such a value
        // is then ignored by the switches in Start and Update, leaving the ball material and menu
        // unchanged.
        PlayerPrefs.SetString("BallSkin", skin);
        // The label text is chosen only by this switch. Nothing in this class applies the
        // described effect.
        switch (skin)
        {

            case "Regenbogen1Gold":

                // Environment.NewLine splits the label into a heading line and an effect line,
                // using the platform's line separator.
                SkinEffect.text = "Effect:" + Environment.NewLine + "Chance for more Diamonds";
                break;

            case "Regenbogen2Gold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "1 Charge at start";
                break;

            case "Regenbogen3Gold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "High chance glide on glas";
                break;

            case "BelrorixRegenbogenGold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Star gives 2 Charges";
                break;

            case "SpiraleRegenbogenGold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 20% faster";
                break;

            // Shows the same text as Regenbogen1Gold and MarienkäferBlau, since the label is
            // picked per name and not by unique effect.
            case "SunsetGold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Chance for more Diamonds";
                break;

            // Shows the same text as SpiraleRegenbogenGold.
            case "TropicalRegenbogenGold":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 20% faster";
                break;

            // Blue skins with effect texts. MosaikBlau has no case here and falls to the default.
            case "ZebraBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 10% faster";
                break;

            case "HummelBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Low chance glide on glas";
                break;

            case "MarienkäferBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Chance for more Diamonds";
                break;

            case "MusterBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 10% faster";
                break;

            case "LilaBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "50% Charge on start";
                break;

            case "SpiraleBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "50% Charge on start";
                break;

            case "BlauÜbergangBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 10% faster";
                break;

            case "SpongeBlau":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Low chance glide on glas";
                break;

            // Green skins with effect texts: IceGrün, GoldGrün, CyanGrün and RotGrün. The other
            // four green skins fall to the default.
            case "IceGrün":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 5% faster";
                break;

            case "GoldGrün":

                SkinEffect.text = "Effect:" + Environment.NewLine + "25% Charge on start";
                break;

            case "CyanGrün":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Low chance glide on glas";
                break;

            case "RotGrün":

                SkinEffect.text = "Effect:" + Environment.NewLine + "Charge refills 5% faster";
                break;

            // Reached by every white skin, by MosaikBlau, VioletGrün, OrangeGrün, SchwarzgrünGrün
            // and BlauGrün, and by any unknown name. For example, EquipSkin("BlauWeiß") stores the
            // name and shows "No Effect" on a single line.
            default:

                SkinEffect.text = "No Effect";
                break;

        }
    }
}
