/*
 * Runs a vehicle shop screen that steps through eight vehicle objects and, for each one, shows
 * either its price with a buy button or a play button. Ownership and the spendable score live in
 * PlayerPrefs under the keys car1 to car7 and Totalscore, and the purchasedcar fields and
 * scorecount hold copies of them. The instance field current picks the visible object, and the
 * static count, moved in step with it, picks the price and ownership branch. nextteam and backteam
 * set the buttons, and bikeselect checks the score before opening the confirm canvas or the
 * not-enough canvas. BUYCAR then charges and saves, while watchVideo goes through ShowAd and
 * AdCallbackHandler to ifVideoWatched or ifVideoNotWatched, which unlock without charging.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class inappurchase : MonoBehaviour {

    /// <summary>
    /// Static, so it outlives this component. Start resets it to 0. It mirrors current, rising
    /// and falling with it in nextteam and backteam, and every price and ownership branch reads it.
    /// </summary>
    public static int count=0;
    /// <summary>
    /// Indexed by current from 0 to 7, so it needs at least eight entries. Index 0 is the free
    /// vehicle, and indices 1 to 7 match the keys car1 to car7.
    /// </summary>
    public GameObject[] bikes;

    /// <summary>
    /// Parent of the price text. It is shown only while the vehicle on screen is priced and not
    /// owned.
    /// </summary>
    public GameObject prices;
    /// <summary>
    /// Shows scorecount and is rewritten after every purchase or ad result.
    /// </summary>
    public Text score;
    public Text carprice;

    /// <summary>
    /// Each dialog, buycar or notEnoughscr, is shown by turning maincanvas off, and every close
    /// path turns maincanvas back on.
    /// </summary>
    public Canvas buycar, maincanvas, notEnoughscr;

    public Button buy, play;

    private string car1, car2, car3, car4, car5, car6, car7;

    /// <summary>
    /// Each is 1 when the matching PlayerPrefs key marks the vehicle owned, and 0 otherwise,
    /// including when the key was never written. The navigation branches test for exactly 0 or 1.
    /// </summary>
    private int purchasedcar1, purchasedcar2, purchasedcar3, purchasedcar4, purchasedcar5, purchasedcar6, purchasedcar7;

    public AudioClip sound_touch;
    private AudioSource audio;
    private AudioClip defaultClip;

    /// <summary>
    /// A copy of PlayerPrefs Totalscore. It is read again from PlayerPrefs at the start of BUYCAR
    /// and of both ad handlers.
    /// </summary>
    private int scorecount;

    /// <summary>
    /// current is the shown vehicle index. previous is the index just left, which gets hidden
    /// after each step.
    /// </summary>
    int current,previous;

    // Use this for initialization
    void Start () {
        // count is static, so without this reset a value left from an earlier load of the scene
        // would carry over, while current starts again at 0.
        count = 0;
        // Ads are initialized here so that ShowAd can later find the rewarded zone ready.
        Advertisement.Initialize("YOUR_GAME_ID");

        audio = GetComponent<AudioSource>();
        // PlayOneShot in Play_ButtonClickSound scales on top of this source volume.
        audio.volume = 0.5f;
        // defaultClip is kept so that waitSeconds can restore it after other sounds.
        defaultClip = audio.clip;

        buy = buy.GetComponent<Button>();

        buycar = buycar.GetComponent<Canvas>();
        notEnoughscr = notEnoughscr.GetComponent<Canvas>();
        maincanvas = maincanvas.GetComponent<Canvas>();

        // Only the main canvas is visible when the screen opens.
        buycar.enabled = false;
        notEnoughscr.enabled = false;

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the score is 0 and
        // every vehicle is unowned.
        scorecount = PlayerPrefs.GetInt("Totalscore");

        purchasedcar1 = PlayerPrefs.GetInt("car1");
        purchasedcar2 = PlayerPrefs.GetInt("car2");
        purchasedcar3 = PlayerPrefs.GetInt("car3");
        purchasedcar4 = PlayerPrefs.GetInt("car4");
        purchasedcar5 = PlayerPrefs.GetInt("car5");
        purchasedcar6 = PlayerPrefs.GetInt("car6");
        purchasedcar7 = PlayerPrefs.GetInt("car7");

        purchasedcar1 = PlayerPrefs.GetInt("car1");
        purchasedcar2 = PlayerPrefs.GetInt("car2");
        purchasedcar3 = PlayerPrefs.GetInt("car3");
        purchasedcar4 = PlayerPrefs.GetInt("car4");
        purchasedcar5 = PlayerPrefs.GetInt("car5");
        purchasedcar6 = PlayerPrefs.GetInt("car6");
        purchasedcar7 = PlayerPrefs.GetInt("car7");

        score.text = scorecount.ToString();

        // Hides entries 0 through 7, eight in all, then shows only the free vehicle at index 0.
        for (int i = 0; i <= 7; i++)
        {
            bikes[i].SetActive(false);
        }
        bikes[0].SetActive(true);
        // Index 0 needs no purchase, so it gets a fixed label instead of a price.
        carprice.text = "FREE";

        buy.gameObject.SetActive(true);

        // At index 0 there is nothing to buy, so buy and the price panel are hidden. play keeps
        // whatever state the scene gave it.
        buy.gameObject.SetActive(false);
        prices.SetActive(false);

    }
    void Update()
    {
        // GetKey stays true while the key is held, so the load is requested every frame until the
        // scene changes.
        if (Input.GetKey("escape"))
        {
            Application.LoadLevel("mainmenu");
        }
    }
    private void Play_ButtonClickSound()
    {

        // A volume scale of 5.7 multiplies the source volume of 0.5 set in Start. PlayOneShot
        // leaves audio.clip and any looping clip untouched.
        audio.PlayOneShot(sound_touch, 5.7f);
    }

    /// <summary>
    /// Waits 0.1 seconds and then restarts the clip captured in Start as a loop on the same source.
    /// </summary>
    IEnumerator waitSeconds()
    {
        yield return new WaitForSeconds(0.1f);
        audio.clip = defaultClip;
        audio.loop = true;
        audio.Play();
    }
    /// <summary>
    /// Moves to the next vehicle and sets the price, buy and play state for it. At current 7
    /// nothing moves, but the click sound still plays.
    /// </summary>
    public void nextteam()
    {
        Play_ButtonClickSound();
        // current only increases while it is below 7, so the last vehicle index reached is 7.
        if (current < 7 || current==0) { 
        current++;
        // previous records the index just left, so that the end of this step can hide that vehicle
        // after the new one is shown.
        previous = current-1;
            // Example: from the start, current is 0 and count is 0. Both become 1 and previous
            // becomes 0. If car1 is unowned, the price reads 15,000 and buy replaces play.
            count++;
            // The price for each count, 15,000 for 1 up to 35,000 for 7, is repeated in backteam,
            // in the thresholds in bikeselect and in the subtraction in BUYCAR. All four places
            // must change together.
            if(count==1 && purchasedcar1 == 0)
            {
                prices.SetActive(true);
                carprice.text = "15,000";

                prices.SetActive(true);
                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if(count==1 && purchasedcar1 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 2 && purchasedcar2 == 0)
            {
                prices.SetActive(true);
                carprice.text = "17,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 2 && purchasedcar2 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 3 && purchasedcar3 == 0)
            {
                prices.SetActive(true);
                carprice.text = "19,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 3 && purchasedcar3 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 4 && purchasedcar4 == 0)
            {
                prices.SetActive(true);
                carprice.text = "20,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 4 && purchasedcar4 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 5 && purchasedcar5 == 0)
            {
                prices.SetActive(true);
                Debug.Log(purchasedcar5);
                carprice.text = "25,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 5 && purchasedcar5 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 6 && purchasedcar6 == 0)
            {
                prices.SetActive(true);
                carprice.text = "30,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 6 && purchasedcar6 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 7 && purchasedcar7 == 0)
            {
                prices.SetActive(true);
                carprice.text = "35,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 7 && purchasedcar7 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }

            // The new vehicle is shown before the one left behind is hidden. This relies on
            // previous being set above in this call.
            bikes[current].SetActive(true);
            bikes[previous].SetActive(false);
    }
    }
    /// <summary>
    /// Steps back one vehicle. It stops at current == 0, where count == 0 shows the free vehicle
    /// with play enabled.
    /// </summary>
    public void backteam()
    {

        Play_ButtonClickSound();
        if (current > 0) { 
        current--;
        // Going back, the vehicle just left is at current + 1.
        previous = current + 1;
            count--;
            // count 0 is the free vehicle, so it needs no ownership check and always offers play.
            if (count == 0)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count==1 && purchasedcar1 == 0)
            {
                prices.SetActive(true);
                carprice.text = "15,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }

            else if (count == 1 && purchasedcar1 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);

                play.gameObject.SetActive(true);
            }
            else if (count == 2 && purchasedcar2 == 0)
            {
                prices.SetActive(true);
                carprice.text = "17,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 2 && purchasedcar2 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 3 && purchasedcar3 == 0)
            {
                prices.SetActive(true);
                carprice.text = "19,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 3 && purchasedcar3 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 4 && purchasedcar4 == 0)
            {
                prices.SetActive(true);

                carprice.text = "20,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 4 && purchasedcar4 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
           else if (count == 5 && purchasedcar5 == 0)
            {
                prices.SetActive(true);
                carprice.text = "25,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 5 && purchasedcar5 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 6 && purchasedcar6 == 0)
            {
                prices.SetActive(true);
                carprice.text = "30,000";

                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 6 && purchasedcar6 == 1)
            {
                prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 7 && purchasedcar7 == 0)
        {
            prices.SetActive(true);
            carprice.text = "35,000";

            buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 7 && purchasedcar7 == 1)
            {
               prices.SetActive(false);

                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }

            // Example: from current 2, current becomes 1 and previous becomes 3 in spirit of the
            // step back, so bikes[1] is shown and bikes[2], the vehicle left, is hidden because
            // previous is current plus 1 after the decrement.
            bikes[current].SetActive(true);
            bikes[previous].SetActive(false);

        }
    }

    /// <summary>
    /// Decides what pressing select does for the shown vehicle. It opens the confirm canvas when
    /// scorecount meets the price for count, and opens the not-enough canvas otherwise.
    /// </summary>
    public void bikeselect()
    {
        Play_ButtonClickSound();
        // The free vehicle never opens a dialog. This branch only puts play back in place of buy.
        if (count == 0)
        {
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);

        }
       else if (count == 1 && scorecount>=15000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;

        }
        else if (count == 2 && scorecount >= 17000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else            
        if (count == 3 && scorecount >= 19000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else if (count == 4 && scorecount >= 20000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else if (count == 5&& scorecount >= 25000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else if (count == 6 && scorecount >= 30000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else if (count == 7 && scorecount >= 35000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else{
            notEnoughscr.enabled = true;
            maincanvas.enabled = false;

        }

    }

    /// <summary>
    /// Confirms a purchase for the shown vehicle. It marks the key owned, subtracts the price from
    /// Totalscore and puts play in place of buy. It does not compare the score itself; reaching it
    /// through the buycar canvas relies on bikeselect having done that check.
    /// </summary>
    public void BUYCAR()
    {
        Play_ButtonClickSound();
        // The score is read again from PlayerPrefs so the subtraction starts from the saved value.
        scorecount = PlayerPrefs.GetInt("Totalscore");
        purchasedcar1 = PlayerPrefs.GetInt("car1");
        buycar.enabled = false;
        if (count==1){
            PlayerPrefs.SetInt("car1", 1);
            purchasedcar1 = PlayerPrefs.GetInt("car1");

            // Example: with Totalscore 20,000 and count 1, 5,000 is saved. It is read back so
            // scorecount and the label match what was stored.
            PlayerPrefs.SetInt("Totalscore", scorecount - 15000);

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        // These are separate if statements, not else-if, but count holds one value, so at most one
        // branch runs. With count 0, none runs and only buycar closes, leaving maincanvas off.
        if (count == 2)
        {
            PlayerPrefs.SetInt("car2", 1);
            purchasedcar2 = PlayerPrefs.GetInt("car2");

            PlayerPrefs.SetInt("Totalscore", scorecount - 17000);

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        if (count == 3)
        {
            PlayerPrefs.SetInt("car3", 1);

            purchasedcar3 = PlayerPrefs.GetInt("car3");

            PlayerPrefs.SetInt("Totalscore", scorecount - 19000);

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        if (count == 4)
        {
            PlayerPrefs.SetInt("car4", 1);
            purchasedcar4 = PlayerPrefs.GetInt("car4");


            PlayerPrefs.SetInt("Totalscore", scorecount - 20000);

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        if (count == 5)
        {
            PlayerPrefs.SetInt("car5", 1);
            purchasedcar5 = PlayerPrefs.GetInt("car5");

            PlayerPrefs.SetInt("Totalscore", scorecount - 25000);
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        if (count == 6)
        {
            PlayerPrefs.SetInt("car6", 1);
            purchasedcar6 = PlayerPrefs.GetInt("car6");

            PlayerPrefs.SetInt("Totalscore", scorecount - 30000);
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        if (count == 7)
        {
            PlayerPrefs.SetInt("car7", 1);
            purchasedcar7 = PlayerPrefs.GetInt("car7");

            PlayerPrefs.SetInt("Totalscore", scorecount-35000);

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }


    }
    /// <summary>
    /// Called when a rewarded ad finishes. It marks the shown vehicle owned at no cost, so
    /// Totalscore is only reread for the label and is never changed.
    /// </summary>
    public void ifVideoWatched()
    {
        scorecount = PlayerPrefs.GetInt("Totalscore");
        purchasedcar1 = PlayerPrefs.GetInt("car1");
        // Both dialogs are closed and the main canvas is restored at the end of this method
        // whatever count is, so the reward works from either dialog.
        buycar.enabled = false;
        if (count == 1)
        {
            PlayerPrefs.SetInt("car1", 1);
            purchasedcar1 = PlayerPrefs.GetInt("car1");

            // Totalscore is not written in this branch, so rereading it only refreshes the label
            // with the saved value.
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 2)
        {
            PlayerPrefs.SetInt("car2", 1);
            purchasedcar2 = PlayerPrefs.GetInt("car2");


            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 3)
        {
            PlayerPrefs.SetInt("car3", 1);
            purchasedcar3 = PlayerPrefs.GetInt("car3");



            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 4)
        {
            PlayerPrefs.SetInt("car4", 1);
            purchasedcar4 = PlayerPrefs.GetInt("car4");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 5)
        {
            PlayerPrefs.SetInt("car5", 1);
            purchasedcar5 = PlayerPrefs.GetInt("car5");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 6)
        {
            PlayerPrefs.SetInt("car6", 1);
            purchasedcar6 = PlayerPrefs.GetInt("car6");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        if (count == 7)
        {
            PlayerPrefs.SetInt("car7", 1);
            purchasedcar7 = PlayerPrefs.GetInt("car7");


            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }

        // Runs after every branch, including count 0, where no key is written.
        notEnoughscr.enabled = false;
        maincanvas.enabled = true;
        }
    /// <summary>
    /// Runs for skipped or failed ads. It writes 0 to the shown vehicle's key and shows the buy
    /// button, not play, then returns to the main canvas.
    /// </summary>
    public void ifVideoNotWatched()
    {
        scorecount = PlayerPrefs.GetInt("Totalscore");
        purchasedcar1 = PlayerPrefs.GetInt("car1");
        buycar.enabled = false;
        if (count == 1)
        {
            // Stores 0 for this vehicle and reads it back, so the navigation code sees it as
            // unowned and the buy path stays open.
            PlayerPrefs.SetInt("car1", 0);
            purchasedcar1 = PlayerPrefs.GetInt("car1");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 2)
        {
            PlayerPrefs.SetInt("car2", 0);
            purchasedcar2 = PlayerPrefs.GetInt("car2");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 3)
        {
            PlayerPrefs.SetInt("car3", 0);
            purchasedcar3 = PlayerPrefs.GetInt("car3");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 4)
        {
            PlayerPrefs.SetInt("car4", 0);
            purchasedcar4 = PlayerPrefs.GetInt("car4");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 5)
        {
            PlayerPrefs.SetInt("car5", 0);
            purchasedcar5 = PlayerPrefs.GetInt("car5");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 6)
        {
            PlayerPrefs.SetInt("car6", 0);
            purchasedcar6 = PlayerPrefs.GetInt("car6");

            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();


            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }
        if (count == 7)
        {
            PlayerPrefs.SetInt("car7", 0);
            purchasedcar7 = PlayerPrefs.GetInt("car7");


            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();

            buy.gameObject.SetActive(true);
            play.gameObject.SetActive(false);
        }

        notEnoughscr.enabled = false;
        maincanvas.enabled = true;
    }


    /// <summary>
    /// Starts a rewarded ad. The result arrives later through AdCallbackHandler, not as a return
    /// value.
    /// </summary>
    public void watchVideo()
    {
        Play_ButtonClickSound();
        ShowAd("rewardedVideoZone");
    }
   
    /// <summary>
    /// If the zone is not ready, nothing is shown and AdCallbackHandler never runs, so the screen
    /// stays as it is.
    /// </summary>
    public void ShowAd(string zone="rewardedVideoZone")
    {
        // The callback set here is what links the ad result back to the ownership handlers in this
        // class.
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;

        if (Advertisement.isReady(zone))
            Advertisement.Show(zone, options);
    }

   
    /// <summary>
    /// Maps each of the three ad results. Finished unlocks through ifVideoWatched, and Skipped and
    /// Failed both go to ifVideoNotWatched, which does not unlock.
    /// </summary>
    void AdCallbackHandler(ShowResult result)
    {
        switch(result)
        {
            
            case ShowResult.Finished:
                ifVideoWatched();
                break;
            case ShowResult.Skipped:
                 Debug.Log("Ad Skipped");
                ifVideoNotWatched();
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                ifVideoNotWatched();
                break;
        }
    }
    /// <summary>
    /// Cancels the purchase dialog without touching PlayerPrefs, so score and ownership stay as
    /// they were.
    /// </summary>
    public void DNTBUYCAR()
    {
        Play_ButtonClickSound();
        buycar.enabled = false;
        maincanvas.enabled = true;
    }
    /// <summary>
    /// Closes the not-enough screen without changing score or ownership.
    /// </summary>
    public void OK()
    {
        Play_ButtonClickSound();
        notEnoughscr.enabled = false;
        maincanvas.enabled = true;
    }
    /// <summary>
    /// Loads the gameplay scene by name. This class stores no choice of vehicle for that scene to
    /// read, apart from the static count.
    /// </summary>
    public void playlevel()
    {

        Play_ButtonClickSound();
        Application.LoadLevel("MadLevel");
    }
}
