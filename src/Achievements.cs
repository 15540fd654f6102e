/*
 * Displays and pays out eight tiered achievements whose progress lives entirely in PlayerPrefs.
 * For each achievement, a string key records the tier: absent for the first tier, then "Level2"
 * and "Level3". A separate integer counter key holds progress. UpdateAchievements reads both keys
 * to set a slider's target and value, a progress label, a reward label and whether the claim
 * button is clickable. ReceiveReward takes an achievement name, adds that tier's diamonds to the
 * "Diamonds" key, advances or wraps the tier key, zeroes the counter, then reruns
 * UpdateAchievements so the panel shows the new tier.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Every public field must be assigned in the Inspector, because each method uses them directly, so
/// an unassigned label, slider or button raises a NullReferenceException during refresh or payout.
/// </summary>
public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Labels come in pairs per achievement: the first shows "progress / target unit" and the
    /// second shows the current tier's diamond reward as plain digits. OverallScore and ScoreReward
    /// belong to the score achievement.
    /// </summary>
    public TextMeshProUGUI DiamondsRequired, DiamondsReward, OverallScore, ScoreReward, SkinsGot, SkinsGotReward, TrailsGot, TrailsGotReward, ChestsOpened, ChestsOpenedReward, TimesRevived, TimesRevivedReward, GamesPlayed, GamesPlayedReward, TrapsDestroyed, TrapsDestroyedReward;
    /// <summary>
    /// UpdateAchievements sets each slider's maxValue to the current tier's target and its value to
    /// the stored counter, and whether the two are equal decides if the matching claim button turns
    /// on.
    /// </summary>
    public Slider DiamondsSlider, ScoreSlider, SkinsGotSlider, TrailsGotSlider, ChestsOpenedSlider, TimesRevivedSlider, GamesPlayedSlider, TrapsDestroyedSlider;
    /// <summary>
    /// UpdateAchievements only ever switches a claim button on, and only ReceiveReward switches it
    /// off again after paying out.
    /// </summary>
    public Button DiamondsButton, OverallScoreButton, SkinsGotButton, TrailsGotButton, ChestsOpenedButton, TimesRevivedButton, GamesPlayedButton, TrapsDestroyedButton;
    private static Dictionary<string, int> ar;
    // Start is called before the first frame update
    void Start()
    {
        // Start is the only lifecycle refresh because Update does nothing, so counter changes made
        // while this panel is live show only when ReceiveReward runs or a new instance starts.
        UpdateAchievements();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Rebuilds every achievement row from PlayerPrefs in one fixed pattern: pick the tier from the
    /// tier key, set the slider's target and value, write the progress and reward texts, then
    /// enable the button if the goal is met. Each row has three separate tier tests, but at most
    /// one passes, because a missing key reads back as the empty string. If a tier key holds any
    /// other string, no block runs and that row keeps whatever its slider and labels showed before.
    /// </summary>
    void UpdateAchievements()
    {
        // A missing tier key means tier one. ReceiveReward deletes the key after tier three, so
        // the row cycles back here to the 100-diamond target.
        if (!PlayerPrefs.HasKey("DiamondsRequired"))
        {
            DiamondsSlider.maxValue = 100;
            // GetInt yields 0 when the counter key was never written, so a fresh install shows "0
            // / 100 diamonds".
            DiamondsSlider.value = PlayerPrefs.GetInt("DiamondsAchievement");
            // A stored count above the target is shown as target / target; for example, 130
            // diamonds at tier one reads "100 / 100 diamonds".
            if (DiamondsSlider.value <= DiamondsSlider.maxValue)
            {
                DiamondsRequired.text = DiamondsSlider.value + " / " + 100 + " diamonds";
            }
            else
            {
                DiamondsRequired.text = 100 + " / " + 100 + " diamonds";
            }
            // This reward label is only text, and the diamonds actually granted are hard-coded
            // separately in ReceiveReward (15 for this tier), so the two values must be changed
            // together.
            DiamondsReward.text = "15";
        }
        // Tier two raises the target to 1000 and the shown reward to 50, matching the Level2
        // branch of ReceiveReward.
        if (PlayerPrefs.GetString("DiamondsRequired") == "Level2")
        {
            DiamondsSlider.maxValue = 1000;
            // The counter is read again in each tier block, and ReceiveReward has reset it to 0
            // after the previous claim, so tier two starts at "0 / 1000 diamonds".
            DiamondsSlider.value = PlayerPrefs.GetInt("DiamondsAchievement");
            if (DiamondsSlider.value <= DiamondsSlider.maxValue)
            {
                DiamondsRequired.text = DiamondsSlider.value + " / " + 1000 + " diamonds";
            }
            else
            {
                DiamondsRequired.text = 1000 + " / " + 1000 + " diamonds";
            }
            DiamondsReward.text = "50";
        }
        // Tier three has a target of 5000 and a reward of 200; claiming it deletes the key and
        // restarts the row at tier one.
        if (PlayerPrefs.GetString("DiamondsRequired") == "Level3")
        {
            DiamondsSlider.maxValue = 5000;
            DiamondsSlider.value = PlayerPrefs.GetInt("DiamondsAchievement");
            if (DiamondsSlider.value <= DiamondsSlider.maxValue)
            {
                DiamondsRequired.text = DiamondsSlider.value + " / " + 5000 + " diamonds";
            }
            else
            {
                DiamondsRequired.text = 5000 + " / " + 5000 + " diamonds";
            }
            DiamondsReward.text = "200";
        }
        // The button turns on only when the slider value equals maxValue exactly. This method
        // never turns it off, so a button stays on until ReceiveReward disables it. For example, a
        // counter of 100 at tier one gives value 100 and max 100, so the diamonds button becomes
        // clickable.
        if (DiamondsSlider.value == DiamondsSlider.maxValue)
        {
            DiamondsButton.interactable = true;
        }
        //-------------------------------------
        if (!PlayerPrefs.HasKey("OverallScore"))
        {
            // The score row has targets 3000, 10000 and 50000 with rewards 20, 120 and 300. Its
            // tier key is "OverallScore", while its counter key is "OverallScoreAchievement".
            ScoreSlider.maxValue = 3000;
            ScoreSlider.value = PlayerPrefs.GetInt("OverallScoreAchievement");
            if (ScoreSlider.value <= ScoreSlider.maxValue)
            {
                OverallScore.text = ScoreSlider.value + " / " + 3000 + " score";
            }
            else
            {
                OverallScore.text = 3000 + " / " + 3000 + " score";
            }
            ScoreReward.text = "20";
        }
        // The Level2 branch uses a 10000 target, so a stored 4200 shows "4200 / 10000 score".
        if (PlayerPrefs.GetString("OverallScore") == "Level2")
        {
            ScoreSlider.maxValue = 10000;
            ScoreSlider.value = PlayerPrefs.GetInt("OverallScoreAchievement");
            if (ScoreSlider.value <= ScoreSlider.maxValue)
            {
                OverallScore.text = ScoreSlider.value + " / " + 10000 + " score";
            }
            else
            {
                OverallScore.text = 10000 + " / " + 10000 + " score";
            }
            ScoreReward.text = "120";
        }
        if (PlayerPrefs.GetString("OverallScore") == "Level3")
        {
            ScoreSlider.maxValue = 50000;
            ScoreSlider.value = PlayerPrefs.GetInt("OverallScoreAchievement");
            if (ScoreSlider.value <= ScoreSlider.maxValue)
            {
                OverallScore.text = ScoreSlider.value + " / " + 50000 + " score";
            }
            else
            {
                OverallScore.text = 50000 + " / " + 50000 + " score";
            }
            ScoreReward.text = "300";
        }
        // As in the diamonds row, exact equality of value and target is what enables the score
        // button.
        if (ScoreSlider.value == ScoreSlider.maxValue)
        {
            OverallScoreButton.interactable = true;
        }
        //------------------------------------
        if (!PlayerPrefs.HasKey("SkinsGot"))
        {
            // The skins row has targets 5, 10 and 30 with rewards 30, 60 and 200, keyed by
            // "SkinsGot" and "SkinsGotAchievement".
            SkinsGotSlider.maxValue = 5;
            SkinsGotSlider.value = PlayerPrefs.GetInt("SkinsGotAchievement");
            if (SkinsGotSlider.value <= SkinsGotSlider.maxValue)
            {
                SkinsGot.text = SkinsGotSlider.value + " / " + 5 + " Skins";
            }
            else
            {
                SkinsGot.text = 5 + " / " + 5 + " Skins";
            }
            SkinsGotReward.text = "30";
        }
        if (PlayerPrefs.GetString("SkinsGot") == "Level2")
        {
            SkinsGotSlider.maxValue = 10;
            SkinsGotSlider.value = PlayerPrefs.GetInt("SkinsGotAchievement");
            if (SkinsGotSlider.value <= SkinsGotSlider.maxValue)
            {
                SkinsGot.text = SkinsGotSlider.value + " / " + 10 + " Skins";
            }
            else
            {
                SkinsGot.text = 10 + " / " + 10 + " Skins";
            }
            SkinsGotReward.text = "60";
        }
        if (PlayerPrefs.GetString("SkinsGot") == "Level3")
        {
            SkinsGotSlider.maxValue = 30;
            SkinsGotSlider.value = PlayerPrefs.GetInt("SkinsGotAchievement");
            if (SkinsGotSlider.value <= SkinsGotSlider.maxValue)
            {
                SkinsGot.text = SkinsGotSlider.value + " / " + 30 + " Skins";
            }
            else
            {
                SkinsGot.text = 30 + " / " + 30 + " Skins";
            }
            SkinsGotReward.text = "200";
        }
        // Enables the skins button once the count reaches the current tier's target.
        if (SkinsGotSlider.value == SkinsGotSlider.maxValue)
        {
            SkinsGotButton.interactable = true;
        }
        //-------------------------------
        if (!PlayerPrefs.HasKey("TrailsGot"))
        {
            // The trails row mirrors the skins row: targets 5, 10 and 30 with rewards 30, 60 and
            // 200, keyed by "TrailsGot" and "TrailsGotAchievement".
            TrailsGotSlider.maxValue = 5;
            TrailsGotSlider.value = PlayerPrefs.GetInt("TrailsGotAchievement");
            if (TrailsGotSlider.value <= TrailsGotSlider.maxValue)
            {
                TrailsGot.text = TrailsGotSlider.value + " / " + 5 + " Trails";
            }
            else
            {
                TrailsGot.text = 5 + " / " + 5 + " Trails";
            }
            TrailsGotReward.text = "30";
        }
        if (PlayerPrefs.GetString("TrailsGot") == "Level2")
        {
            TrailsGotSlider.maxValue = 10;
            TrailsGotSlider.value = PlayerPrefs.GetInt("TrailsGotAchievement");
            if (TrailsGotSlider.value <= TrailsGotSlider.maxValue)
            {
                TrailsGot.text = TrailsGotSlider.value + " / " + 10 + " Trails";
            }
            else
            {
                TrailsGot.text = 10 + " / " + 10 + " Trails";
            }
            TrailsGotReward.text = "60";
        }
        if (PlayerPrefs.GetString("TrailsGot") == "Level3")
        {
            TrailsGotSlider.maxValue = 30;
            TrailsGotSlider.value = PlayerPrefs.GetInt("TrailsGotAchievement");
            if (TrailsGotSlider.value <= TrailsGotSlider.maxValue)
            {
                TrailsGot.text = TrailsGotSlider.value + " / " + 30 + " Trails";
            }
            else
            {
                TrailsGot.text = 30 + " / " + 30 + " Trails";
            }
            TrailsGotReward.text = "200";
        }
        // The trails button is enabled by the same exact-equality rule.
        if (TrailsGotSlider.value == TrailsGotSlider.maxValue)
        {
            TrailsGotButton.interactable = true;
        }
        //------------------------------
        if (!PlayerPrefs.HasKey("ChestsOpened"))
        {
            // The chests row has targets 10, 25 and 50 with rewards 20, 70 and 150.
            ChestsOpenedSlider.maxValue = 10;
            ChestsOpenedSlider.value = PlayerPrefs.GetInt("ChestsOpenedAchievement");
            if (ChestsOpenedSlider.value <= ChestsOpenedSlider.maxValue)
            {
                ChestsOpened.text = ChestsOpenedSlider.value + " / " + 10 + " chests opened";
            }
            else
            {
                ChestsOpened.text = 10 + " / " + 10 + " chests opened";
            }
            ChestsOpenedReward.text = "20";
        }
        if (PlayerPrefs.GetString("ChestsOpened") == "Level2")
        {
            ChestsOpenedSlider.maxValue = 25;
            ChestsOpenedSlider.value = PlayerPrefs.GetInt("ChestsOpenedAchievement");
            if (ChestsOpenedSlider.value <= ChestsOpenedSlider.maxValue)
            {
                ChestsOpened.text = ChestsOpenedSlider.value + " / " + 25 + " chests opened";
            }
            else
            {
                ChestsOpened.text = 25 + " / " + 25 + " chests opened";
            }
            ChestsOpenedReward.text = "70";
        }
        if (PlayerPrefs.GetString("ChestsOpened") == "Level3")
        {
            ChestsOpenedSlider.maxValue = 50;
            ChestsOpenedSlider.value = PlayerPrefs.GetInt("ChestsOpenedAchievement");
            if (ChestsOpenedSlider.value <= ChestsOpenedSlider.maxValue)
            {
                ChestsOpened.text = ChestsOpenedSlider.value + " / " + 50 + " chests opened";
            }
            else
            {
                ChestsOpened.text = 50 + " / " + 50 + " chests opened";
            }
            ChestsOpenedReward.text = "150";
        }
        // The chests button is enabled only when the count sits exactly at the current target.
        if (ChestsOpenedSlider.value == ChestsOpenedSlider.maxValue)
        {
            ChestsOpenedButton.interactable = true;
        }
        //---------------------
        if (!PlayerPrefs.HasKey("TimesRevived"))
        {
            // The revive row has targets 5, 20 and 40 with rewards 30, 90 and 160.
            TimesRevivedSlider.maxValue = 5;
            TimesRevivedSlider.value = PlayerPrefs.GetInt("TimesRevivedAchievement");
            if (TimesRevivedSlider.value <= TimesRevivedSlider.maxValue)
            {
                TimesRevived.text = TimesRevivedSlider.value + " / " + 5 + " revived";
            }
            else
            {
                TimesRevived.text = 5 + " / " + 5 + " revived";
            }
            TimesRevivedReward.text = "30";
        }
        if (PlayerPrefs.GetString("TimesRevived") == "Level2")
        {
            TimesRevivedSlider.maxValue = 20;
            TimesRevivedSlider.value = PlayerPrefs.GetInt("TimesRevivedAchievement");
            if (TimesRevivedSlider.value <= TimesRevivedSlider.maxValue)
            {
                TimesRevived.text = TimesRevivedSlider.value + " / " + 20 + " revived";
            }
            else
            {
                TimesRevived.text = 20 + " / " + 20 + " revived";
            }
            TimesRevivedReward.text = "90";
        }
        if (PlayerPrefs.GetString("TimesRevived") == "Level3")
        {
            TimesRevivedSlider.maxValue = 40;
            TimesRevivedSlider.value = PlayerPrefs.GetInt("TimesRevivedAchievement");
            if (TimesRevivedSlider.value <= TimesRevivedSlider.maxValue)
            {
                TimesRevived.text = TimesRevivedSlider.value + " / " + 40 + " revived";
            }
            else
            {
                TimesRevived.text = 40 + " / " + 40 + " revived";
            }
            TimesRevivedReward.text = "160";
        }
        if (TimesRevivedSlider.value == TimesRevivedSlider.maxValue)
        {
            TimesRevivedButton.interactable = true;
        }
        //--------------------------
        if (!PlayerPrefs.HasKey("GamesPlayed"))
        {
            // The games row has targets 10, 50 and 100 with rewards 50, 100 and 300.
            GamesPlayedSlider.maxValue = 10;
            GamesPlayedSlider.value = PlayerPrefs.GetInt("GamesPlayedAchievement");
            if (GamesPlayedSlider.value <= GamesPlayedSlider.maxValue)
            {
                GamesPlayed.text = GamesPlayedSlider.value + " / " + 10 + " played";
            }
            else
            {
                GamesPlayed.text = 10 + " / " + 10 + " played";
            }
            GamesPlayedReward.text = "50";
        }
        if (PlayerPrefs.GetString("GamesPlayed") == "Level2")
        {
            GamesPlayedSlider.maxValue = 50;
            GamesPlayedSlider.value = PlayerPrefs.GetInt("GamesPlayedAchievement");
            if (GamesPlayedSlider.value <= GamesPlayedSlider.maxValue)
            {
                GamesPlayed.text = GamesPlayedSlider.value + " / " + 50 + " played";
            }
            else
            {
                // Writes the slider's maxValue, which is 50 at this point, so the text reads "50 /
                // 50 played", like the other rows' capped form.
                GamesPlayed.text = GamesPlayedSlider.maxValue + " / " + 50 + " played";
            }
            GamesPlayedReward.text = "100";
        }
        if (PlayerPrefs.GetString("GamesPlayed") == "Level3")
        {
            GamesPlayedSlider.maxValue = 100;
            GamesPlayedSlider.value = PlayerPrefs.GetInt("GamesPlayedAchievement");
            if (GamesPlayedSlider.value <= GamesPlayedSlider.maxValue)
            {
                GamesPlayed.text = GamesPlayedSlider.value + " / " + 100 + " played";
            }
            else
            {
                GamesPlayed.text = 100 + " / " + 100 + " played";
            }
            GamesPlayedReward.text = "300";
        }
        if (GamesPlayedSlider.value == GamesPlayedSlider.maxValue)
        {
            GamesPlayedButton.interactable = true;
        }
        //-------------------------
        if (!PlayerPrefs.HasKey("TrapsDestroyed"))
        {
            // The traps row has targets 30, 90 and 200 with rewards 50, 100 and 300, and its
            // button check ends the refresh.
            TrapsDestroyedSlider.maxValue = 30;
            TrapsDestroyedSlider.value = PlayerPrefs.GetInt("TrapsDestroyedAchievement");
            if (TrapsDestroyedSlider.value <= TrapsDestroyedSlider.maxValue)
            {
                TrapsDestroyed.text = TrapsDestroyedSlider.value + " / " + 30 + " destroyed";
            }
            else
            {
                TrapsDestroyed.text = 30 + " / " + 30 + " destroyed";
            }
            TrapsDestroyedReward.text = "50";
        }
        if (PlayerPrefs.GetString("TrapsDestroyed") == "Level2")
        {
            TrapsDestroyedSlider.maxValue = 90;
            TrapsDestroyedSlider.value = PlayerPrefs.GetInt("TrapsDestroyedAchievement");
            if (TrapsDestroyedSlider.value <= TrapsDestroyedSlider.maxValue)
            {
                TrapsDestroyed.text = TrapsDestroyedSlider.value + " / " + 90 + " destroyed";
            }
            else
            {
                TrapsDestroyed.text = 90 + " / " + 90 + " destroyed";
            }
            TrapsDestroyedReward.text = "100";
        }
        if (PlayerPrefs.GetString("TrapsDestroyed") == "Level3")
        {
            TrapsDestroyedSlider.maxValue = 200;
            TrapsDestroyedSlider.value = PlayerPrefs.GetInt("TrapsDestroyedAchievement");
            if (TrapsDestroyedSlider.value <= TrapsDestroyedSlider.maxValue)
            {
                TrapsDestroyed.text = TrapsDestroyedSlider.value + " / " + 200 + " destroyed";
            }
            else
            {
                TrapsDestroyed.text = 200 + " / " + 200 + " destroyed";
            }
            TrapsDestroyedReward.text = "300";
        }
        if (TrapsDestroyedSlider.value == TrapsDestroyedSlider.maxValue)
        {
            TrapsDestroyedButton.interactable = true;
        }
    }
    /// <summary>
    /// Pays out the current tier of the achievement named by Reward: "Diamonds", "Score",
    /// "SkinsGot", "TrailsGot", "ChestsOpened", "TimesRevived", "GamesPlayed" or "TrapsDestroyed".
    /// It does not check progress itself and relies on the button being clickable only when
    /// UpdateAchievements found the target met. Each case adds diamonds to the "Diamonds" key,
    /// moves the tier key forward (absent, Level2, Level3, then deleted) and zeroes the counter, so
    /// progress toward the next tier starts from nothing.
    /// </summary>
    public void ReceiveReward(string Reward)
    {
        // An unmatched name changes nothing in PlayerPrefs, but control still reaches the refresh
        // after the switch.
        switch (Reward)
        {
            case "Diamonds":
                // Level2 is tested before the missing-key case. The chain is exclusive, so one
                // call advances at most one tier. For example, a tier-one claim adds 15 and sets
                // Level2, and the next claim then needs 1000 diamonds counted from zero.
                if (PlayerPrefs.GetString("DiamondsRequired") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 50);
                    PlayerPrefs.SetString("DiamondsRequired", "Level3");
                }
                else if (!PlayerPrefs.HasKey("DiamondsRequired"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 15);
                    PlayerPrefs.SetString("DiamondsRequired", "Level2");
                }
                else if (PlayerPrefs.GetString("DiamondsRequired") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 200);
                    // Deleting the key rather than writing a value returns the row to tier one, so
                    // the achievement can be earned again indefinitely.
                    PlayerPrefs.DeleteKey("DiamondsRequired");
                }
                // The counter is reset even when the tier key held an unexpected string and no
                // diamonds were added.
                PlayerPrefs.SetInt("DiamondsAchievement", 0);
                // The button is disabled here because UpdateAchievements never turns buttons off.
                // With the counter at 0, it will not re-enable until the new target is reached.
                DiamondsButton.interactable = false;
                break;
            // The switch label is "Score", but the PlayerPrefs keys used are "OverallScore" and
            // "OverallScoreAchievement".
            case "Score":
                if (PlayerPrefs.GetString("OverallScore") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 120);
                    PlayerPrefs.SetString("OverallScore", "Level3");
                }
                else if (!PlayerPrefs.HasKey("OverallScore"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 20);
                    PlayerPrefs.SetString("OverallScore", "Level2");
                }
                else if (PlayerPrefs.GetString("OverallScore") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 300);
                    PlayerPrefs.DeleteKey("OverallScore");
                }
                PlayerPrefs.SetInt("OverallScoreAchievement", 0);
                OverallScoreButton.interactable = false;
                break;
            // Skins grant 30, 60 or 200 by tier, matching the labels set in UpdateAchievements.
            case "SkinsGot":
                if (PlayerPrefs.GetString("SkinsGot") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 60);
                    PlayerPrefs.SetString("SkinsGot", "Level3");
                }
                else if (!PlayerPrefs.HasKey("SkinsGot"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 30);
                    PlayerPrefs.SetString("SkinsGot", "Level2");
                }
                else if (PlayerPrefs.GetString("SkinsGot") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 200);
                    PlayerPrefs.DeleteKey("SkinsGot");
                }
                PlayerPrefs.SetInt("SkinsGotAchievement", 0);
                SkinsGotButton.interactable = false;
                break;
            // Trails grant 30, 60 or 200 by tier.
            case "TrailsGot":
                if (PlayerPrefs.GetString("TrailsGot") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 60);
                    PlayerPrefs.SetString("TrailsGot", "Level3");
                }
                else if (!PlayerPrefs.HasKey("TrailsGot"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 30);
                    PlayerPrefs.SetString("TrailsGot", "Level2");
                }
                else if (PlayerPrefs.GetString("TrailsGot") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 200);
                    PlayerPrefs.DeleteKey("TrailsGot");
                }
                PlayerPrefs.SetInt("TrailsGotAchievement", 0);
                TrailsGotButton.interactable = false;
                break;
            // Chests grant 20, 70 or 150 by tier.
            case "ChestsOpened":
                if (PlayerPrefs.GetString("ChestsOpened") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 70);
                    PlayerPrefs.SetString("ChestsOpened", "Level3");
                }
                else if (!PlayerPrefs.HasKey("ChestsOpened"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 20);
                    PlayerPrefs.SetString("ChestsOpened", "Level2");
                }
                else if (PlayerPrefs.GetString("ChestsOpened") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 150);
                    PlayerPrefs.DeleteKey("ChestsOpened");
                }
                PlayerPrefs.SetInt("ChestsOpenedAchievement", 0);
                ChestsOpenedButton.interactable = false;
                break;
            // Revives grant 30, 90 or 160 by tier.
            case "TimesRevived":
                if (PlayerPrefs.GetString("TimesRevived") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 90);
                    PlayerPrefs.SetString("TimesRevived", "Level3");
                }
                else if (!PlayerPrefs.HasKey("TimesRevived"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 30);
                    PlayerPrefs.SetString("TimesRevived", "Level2");
                }
                else if (PlayerPrefs.GetString("TimesRevived") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 160);
                    PlayerPrefs.DeleteKey("TimesRevived");
                }
                PlayerPrefs.SetInt("TimesRevivedAchievement", 0);
                TimesRevivedButton.interactable = false;
                break;
            // Games played grant 50, 100 or 300 by tier.
            case "GamesPlayed":
                if (PlayerPrefs.GetString("GamesPlayed") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 100);
                    PlayerPrefs.SetString("GamesPlayed", "Level3");
                }
                else if (!PlayerPrefs.HasKey("GamesPlayed"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 50);
                    PlayerPrefs.SetString("GamesPlayed", "Level2");
                }
                else if (PlayerPrefs.GetString("GamesPlayed") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 300);
                    PlayerPrefs.DeleteKey("GamesPlayed");
                }
                PlayerPrefs.SetInt("GamesPlayedAchievement", 0);
                GamesPlayedButton.interactable = false;
                break;
            // Traps destroyed grant 50, 100 or 300 by tier.
            case "TrapsDestroyed":
                if (PlayerPrefs.GetString("TrapsDestroyed") == "Level2")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 100);
                    PlayerPrefs.SetString("TrapsDestroyed", "Level3");
                }
                else if (!PlayerPrefs.HasKey("TrapsDestroyed"))
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 50);
                    PlayerPrefs.SetString("TrapsDestroyed", "Level2");
                }
                else if (PlayerPrefs.GetString("TrapsDestroyed") == "Level3")
                {
                    PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 300);
                    PlayerPrefs.DeleteKey("TrapsDestroyed");
                }
                PlayerPrefs.SetInt("TrapsDestroyedAchievement", 0);
                TrapsDestroyedButton.interactable = false;
                break;
        }
        // Re-reading PlayerPrefs afterward is what moves the slider, progress text and reward
        // label to the new tier. Without it, the panel would keep showing the claimed tier with a
        // full bar.
        UpdateAchievements();
    }
}
