using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class UiManager : MonoBehaviour
{
    /// <summary>
    /// Set by Awake to the first UiManager that wakes; later instances leave it unchanged, so other
    /// scripts reach the first one through this field.
    /// </summary>
    public static UiManager instance;

    public GameObject zigzagPanel;
    public GameObject LeftRight;
    public GameObject gameOverPanel;
    public GameObject gameOverPanelHighscore;
    public GameObject UICanvas;
    public GameObject buttonRight;
    public GameObject buttonLeft;

    public GameObject Zahnrad1;
    public GameObject Zahnrad2;
    public GameObject Zahnrad3;
    public GameObject Zahnrad4;
    public GameObject Zahnrad5;
    public GameObject Zahnrad6;
    public GameObject Zahnrad7;
    public GameObject Zahnrad8;
    public GameObject Zahnrad9;
    public GameObject Zahnrad10;
    public GameObject MenuButton;
    public GameObject BallCountButton;
    public GameObject BallCountInfo;
    public GameObject SendPanel;

    public Text score;
    public TextMeshProUGUI score1;
    public TextMeshProUGUI highscore1;
    public Text highscoreGameOverPanel;
    public Text BallCount;
    public TextMeshProUGUI CollectedDiamonds;
    public TextMeshProUGUI DiamondsToAdd;
    public Text HighScoreLevelUnlimited;
    public Text ScoreLevelUnlimited;
    public TextMeshProUGUI BallInfoText;
    public GameObject Progressbar;
    public GameObject ProgressbarLevelMenu;
    public TextMeshProUGUI ProgressbarLevelMenuText;
    public GameObject OverwriteTxb;
    public TextMeshProUGUI SpielerName;
    public TextMeshProUGUI WorldRank;

    public GameObject RevivePanel;
    public GameObject WatchAdInRevive;
    public Text ActualKrystalsRevivePanel;
    public Text KrystalsNeedToRevive;
    public TextMeshProUGUI DeathTimer;
    public int Krystals;


    /// <summary>
    /// Diamond total, loaded from PlayerPrefs in Start and written back in GameOver.
    /// </summary>
    private int Diamonds;
    public bool Top100;

    /// <summary>
    /// Diamonds collected in UnlimitedLevel, kept apart from Diamonds until GameOver adds them in.
    /// </summary>
    private int DiamondsToAddInt;
    /// <summary>
    /// True while the ball-count info panel is open; Update rewrites BallInfoText only while it is
    /// set.
    /// </summary>
    bool BallCountInfoBool;
    /// <summary>
    /// Seconds accumulated toward the next one-step increase of the level1 progress bar.
    /// </summary>
    private float time;
    private int Progress;
    private int Platz;


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }




    void Start()
    {
        Scene currentScene = SceneManager.GetActiveScene();

        // Reads the stored total once at scene start, so GameOver and CollectDiamond work from
        // this copy rather than from PlayerPrefs.
        Diamonds = PlayerPrefs.GetInt("Diamonds");
        Debug.Log(PlayerPrefs.GetInt("ProgressLevel1"));

        if (currentScene.name == "level1" || currentScene.name == "UnlimitedLevel")
        {
            if (currentScene.name == "level1") { highscore1.text = "highscore: " + PlayerPrefs.GetInt("highScoreLevel1").ToString(); }
            if (currentScene.name == "UnlimitedLevel") { highscore1.text = "highscore: " + PlayerPrefs.GetInt("highScoreUnlimitedLevel").ToString(); }
            // The displayed count is one less than GameManager's BallsCount; Update shows counts
            // the same way.
            BallCount.text = (GameManager.instance.BallsCount - 1) + " Cubes left";
            CollectedDiamonds.text = PlayerPrefs.GetInt("Diamonds").ToString();
        }

        if (currentScene.name == "Shop") { CollectedDiamonds.text = PlayerPrefs.GetInt("Diamonds").ToString(); }

        if (currentScene.name == "LevelMenu")
        {
            // The stored progress is turned into a percentage of the slider's maximum; for
            // example, progress 45 with maxValue 90 gives 4500 / 90 = 50, shown as "50 Prozent".
            int Prozent = Mathf.RoundToInt(PlayerPrefs.GetInt("ProgressLevel1") * 100 / ProgressbarLevelMenu.GetComponent<Slider>().maxValue);
            ProgressbarLevelMenu.GetComponent<Slider>().value = PlayerPrefs.GetInt("ProgressLevel1");
            ProgressbarLevelMenuText.text = ("" + Prozent + " Prozent");


        }



    }


    public void GameStart()
    {
        UICanvas.GetComponent<Animator>().Play("textDown");
        zigzagPanel.GetComponent<Animator>().Play("New Animation");

        // Clearing the text also stops UpdateBalls from refilling it, because UpdateBalls writes
        // only while the text is non-empty.
        BallCount.text = string.Empty;
        MenuButton.SetActive(false);
        BallCountButton.SetActive(false);

        if (SceneManager.GetActiveScene().name == "level1")
        { 
         ZahnradAnimations();
        }

        

    }

    public void ZahnradAnimations() 
    {
        Zahnrad1.GetComponent<Animator>().Play("Zahnrad");
        Zahnrad2.GetComponent<Animator>().Play("Zahnrad2");

        Zahnrad3.GetComponent<Animator>().Play("Zahnrad1");
        Zahnrad4.GetComponent<Animator>().Play("Zahnrad3");
        Zahnrad7.GetComponent<Animator>().Play("Zahnrad4");
        Zahnrad8.GetComponent<Animator>().Play("Zahnrad5");
        Zahnrad9.GetComponent<Animator>().Play("Zahnrad6");

        Zahnrad5.GetComponent<Animator>().Play("ZahnradParallel");
        Zahnrad6.GetComponent<Animator>().Play("ZahnradParallel1");

        Zahnrad10.GetComponent<Animator>().Play("Zahnrad7");
    }

    public void ScoreUpdate(int score)
    {
        score1.text = score.ToString();
    }

    public void UpdateBalls()
    {
        // Takes the count from PlayerPrefs key "BallsCount", not from GameManager.
        if (BallCount.text != string.Empty) { BallCount.text = PlayerPrefs.GetInt("BallsCount") + " Cubes left"; }


    }

    public void GameOver()
    {
        

        Scene currentScene = SceneManager.GetActiveScene();

        if (currentScene.name == "level1") 
        {
            gameOverPanel.SetActive(true);
            // Progress is stored only when it beats the saved value, so a shorter run never lowers
            // the saved progress.
            if (Progressbar.GetComponent<Slider>().value > PlayerPrefs.GetInt("ProgressLevel1")) 
            {
                PlayerPrefs.SetInt("ProgressLevel1", Mathf.RoundToInt(Progressbar.GetComponent<Slider>().value));
            }
        }

        if (currentScene.name == "UnlimitedLevel") 
        {
            highscoreGameOverPanel.text = PlayerPrefs.GetInt("highScoreUnlimitedLevel").ToString();
            
            gameOverPanel.SetActive(true);
            
            // Only a score above Dreamlo's hundredth-place score enters the ranking branch.
            if (ScoreManager.instance.score > Dreamlo.instance.ScorePlatz100)
            {
                Top100 = true;
                // Platz becomes the 1-based position of the first of the 100 entries this score
                // beats; for example, beating the entry at index 3 gives place 4, stored as
                // "GlobalRank".
                for (int i = 0; i < 100; i++)
                {
                    if (ScoreManager.instance.score > Dreamlo.instance.SpielerScore[i])
                    {

                        Platz = i + 1;
                        PlayerPrefs.SetInt("GlobalRank", Platz);
                        break;
                    }
                }
                score.text = ScoreManager.instance.score.ToString();
                WorldRank.text = "You reached global place " + Platz.ToString() + " !!!";
                


                gameOverPanelHighscore.SetActive(true);



                // With a saved name, the score is submitted at once; without one, Top100 stays set
                // so reset shows SendPanel instead of leaving the scene.
                if (PlayerPrefs.HasKey("SpielerName"))
                {
                    OverwriteTxb.SetActive(true);
                    SpielerName.text = "Your name is: " + PlayerPrefs.GetString("SpielerName");
                    Dreamlo.instance.AddNewHighscore(PlayerPrefs.GetString("SpielerName"), ScoreManager.instance.score);
                }


           

            }

           
           else   gameOverPanel.SetActive(true);              

        }
 
        // In UnlimitedLevel the pending diamonds are merged into the total here; in level1
        // CollectDiamond has already added them one by one.
        if (currentScene.name == "UnlimitedLevel") 
        {
            score1.text = string.Empty;
            DiamondsToAdd.text = string.Empty;
            Diamonds += DiamondsToAddInt;
        }

        CollectedDiamonds.text = Diamonds.ToString();

        // Persists the total for both levels, so the next scene's Start reads it back.
        PlayerPrefs.SetInt("Diamonds", Diamonds);
    }

    public void BallCountInfoOpen() 
    {
        BallCountInfoBool = true;
        BallCountInfo.SetActive(true);    
    }

    public void BallCountInfoClose()
    {
        BallCountInfo.SetActive(false);
        BallCountInfoBool = false;
    }

    public void CollectDiamond() 
    {
        // level1 adds 10 points and one diamond straight to the total; other scenes only grow the
        // pending count that GameOver adds later.
        if (SceneManager.GetActiveScene().name == "level1") 
        {
            ScoreManager.instance.score += 10;
            Diamonds = Diamonds + 1;
        CollectedDiamonds.text = Diamonds.ToString();
        }
        else { DiamondsToAddInt++; DiamondsToAdd.text = "+ " + DiamondsToAddInt.ToString(); }

        
    }

public void reset(int scene) 
    {
        // A player who reached the top 100 without a saved name sees SendPanel, and the scene does
        // not change on this call.
        if (!PlayerPrefs.HasKey("SpielerName") && Top100) 
        {

            SendPanel.SetActive(true);
        }
        else
        {

            SceneManager.LoadScene(scene);
        }

    }

    void Update()
    {
        
        Scene currentScene = SceneManager.GetActiveScene();

        if (currentScene.name == "level1" || currentScene.name == "UnlimitedLevel") 
        {

            // Below 6 balls the panel shows a countdown; the remaining seconds are split into
            // minutes and seconds, so SecondsLeft 125.7 gives floor(2.095) = 2 and 125 % 60 = 5,
            // and because 5 is under 10 the text reads "2:05".
            if (BallCountInfoBool && GameManager.instance.BallsCount < 6)
            {
                if ((int)GameManager.instance.SecondsLeft % 60 < 10) { BallInfoText.text = "Balls left " + (GameManager.instance.BallsCount - 1).ToString()  + "\nNew Ball in: " + Mathf.Floor(GameManager.instance.SecondsLeft / 60) + ":0" + (int)GameManager.instance.SecondsLeft % 60 + " Minutes"; }
                else { BallInfoText.text = "Balls left " + (GameManager.instance.BallsCount - 1).ToString() + "\nNew Ball in: " + Mathf.Floor(GameManager.instance.SecondsLeft / 60) + ":" + (int)GameManager.instance.SecondsLeft % 60 + " Minutes"; }
            }

            // At 6 or more balls no countdown is shown.
            if (BallCountInfoBool && GameManager.instance.BallsCount >= 6) { BallInfoText.text = "You have " + (GameManager.instance.BallsCount - 1) + " Cubes, counter starts under 5";  }


        }

        if (currentScene.name == "LevelMenu")
        {
            // The unlimited-level highscore text is refreshed every frame only while
            // LevelMenuIndex is 1.
            if(GameManager.instance.LevelMenuIndex == 1) 
            {
               HighScoreLevelUnlimited.text = "Highscore: " + PlayerPrefs.GetInt("highScoreUnlimitedLevel");
            }

            
        }

        // Progress advances only after the ball has started and before game over, so pauses before
        // start and after death do not count.
        if (currentScene.name == "level1" && BallMotor.instance.started && !GameManager.instance.gameOver) 
        {
            time += Time.deltaTime;
            // After each full second the accumulator is set back to zero and the slider moves up
            // one step; GameOver later saves this value if it is higher.
            if(time >= 1) 
            {
                time = 0f;
                Progressbar.GetComponent<Slider>().value++;
            }

        }



    }

    public void SetProgressbar(int Prozent) 
    {

       // Only a value of exactly 100 has an effect, saving the slider's maximum as level1
       // progress; every other value leaves the stored progress unchanged.
       if (Prozent == 100) { PlayerPrefs.SetInt("ProgressLevel1", Mathf.RoundToInt(Progressbar.GetComponent<Slider>().maxValue)); }

    }
}
