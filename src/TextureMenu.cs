/*
 * Runs a shop menu where the player buys Multiplier and Magnet boosts with shurikens, longer boost
 * durations with coins, and costume textures with coins, keeping every balance, count and unlock
 * in PlayerPrefs. Public no-argument methods only raise flags. Update polls those flags every
 * frame: it shows a shared confirmation dialog, then acts on whichever of the shared yes, no or ok
 * answer flags has been raised. Each purchase writes straight to PlayerPrefs, and the balance and
 * count fields are reloaded from those keys near the end of each Update. The costume section reads
 * arrayPos from a TextureSwapping component on the same GameObject to choose which costume's
 * price, ownership key and selection to handle.
 */
using UnityEngine;
using UnityEngine.UI;

#region Texture Menu
/// <summary>
/// Holds the menu's UI references and per-frame state. Start does all initialization, and Update
/// handles every purchase in a fixed order: shuriken boosts, coin-bought durations, upgrade
/// sprites, the costume block for the current arrayPos, and then the reloads that refresh the
/// cached balances and counts.
/// </summary>
public class TextureMenu : MonoBehaviour
{
    #region Texture swapping
    /// <summary>
    /// Looked up in Start on the same GameObject. From the costume section onward, Update reads its
    /// arrayPos every frame to choose which costume block runs, so the component has to be present
    /// before the first Update.
    /// </summary>
    TextureSwapping _TextureSwapping;
    Texture textureS;
    /// <summary>
    /// Coin balance cached from the CoinScore1 key. Price checks compare against this cache, and
    /// each coin purchase writes coinValue minus the price back to the key. The last lines of
    /// Update then reload the cache from the key.
    /// </summary>
    int coinValue;
    #endregion

    /// <summary>
    /// Shuriken balance cached from the Shuriken key. Only the Multiplier and Magnet purchases read
    /// it, and each needs at least 10.
    /// </summary>
    int shurikenValue;
    #region YesNoStuff
    /// <summary>
    /// Answer flags raised by Yes, No and Ok and shared by every purchase section. The first
    /// section in Update that acts on an answer clears that flag, so later sections in the same
    /// frame do not see it. The costume blocks test yes and no even when they did not open the
    /// dialog, so this ordering decides which purchase an answer settles.
    /// </summary>
    bool yes = false;
    bool no = false;
    bool ok = false;
    /// <summary>
    /// Raised by Unlock. While arrayPos is 1 to 15, the costume block clears it on the first frame
    /// it runs, whether or not it was set. With arrayPos 0 it is cleared only after it is used.
    /// Either way, one press acts once instead of staying pending.
    /// </summary>
    bool unlock = false;
    public Button dugme;
    /// <summary>
    /// Label of the costume button. Each frame it is set to SET THIS! for an owned costume, or to
    /// the unlock price for an unowned one.
    /// </summary>
    public Text dugmeText;
    /// <summary>
    /// prozor, prozorText and panel make up the single dialog that every purchase shares. Start
    /// hides them, and each section shows them with its own message, so the message written last in
    /// a frame is the one displayed.
    /// </summary>
    public Image prozor;
    public Text prozorText;
    /// <summary>
    /// Yes and No appear together for a purchase the player can afford, and Ok appears alone when
    /// the balance is too low. Which buttons are visible tells the player which answer the pending
    /// section expects.
    /// </summary>
    public Button yesDugme;
    public Button noDugme;
    public Button okDugme;
    public Image panel;
    #endregion

    #region Multiplier
    /// <summary>
    /// Pending request to buy one Multiplier for 10 shurikens. Unlike unlock, it stays true across
    /// frames until a yes, no or ok answer clears it, and the dialog is shown again on every frame
    /// in between.
    /// </summary>
    bool boolMultiplier = false;
    public Button butScoreMultiplier;
    public Text brojText;
    /// <summary>
    /// Owned Multiplier count, read from the Multiplier key with default 0 and shown in brojText.
    /// </summary>
    int brojMulti;
    #endregion

    #region Magnet
    /// <summary>
    /// Pending request to buy one Magnet for 10 shurikens. It stays true until answered, like
    /// boolMultiplier.
    /// </summary>
    bool boolMagnet = false;
    public Button butScoreMagnet;
    public Text brojTextMagnet;
    /// <summary>
    /// Owned Magnet count, read from the Magnet key with default 0 and shown in brojTextMagnet.
    /// </summary>
    int brojMagnet;
    #endregion

    /// <summary>
    /// Shows shurikenValue. The end of Update sets it again from the Shuriken key, so it always
    /// matches the stored balance by the end of a frame.
    /// </summary>
    public Text Shurikeni;

    /// <summary>
    /// Stored Magnet duration in seconds. It defaults to 30 and grows by 10 with each coin
    /// purchase. The sprite ladder in Update treats 70 as the last step.
    /// </summary>
    float timeMagnet;
    /// <summary>
    /// Stored Multiplier duration in seconds. It defaults to 20 and grows by 5 with each coin
    /// purchase. The sprite ladder treats 40 as the last step.
    /// </summary>
    float timeScoreMulti;
    /// <summary>
    /// Pending requests for the 1000-coin duration upgrades. Each stays true across frames until an
    /// answer clears it, like the shuriken requests.
    /// </summary>
    bool boolMultiplierTime = false;
    bool boolMagnetTime = false;
    /// <summary>
    /// Duration labels, written as the float followed by an s, so 25 shows as 25s.
    /// </summary>
    public Text stanjeMagnet;
    public Text stanjeMulti;

    #region Upgrades
    //MULTIPLIER UPGRADE
    public Image MultiUpgrade;
    /// <summary>
    /// Five sprites for the Multiplier duration steps of 20, 25, 30, 35 and 40 seconds. Update
    /// chooses among them by comparing the stored MultiTime for exact equality.
    /// </summary>
    public Sprite multi1;
    public Sprite multi2;
    public Sprite multi3;
    public Sprite multi4;
    public Sprite multi5;

    //MAGNET UPGRADE
    public Image MagnetUpgrade;
    /// <summary>
    /// Five sprites for the Magnet duration steps of 30, 40, 50, 60 and 70 seconds, chosen the same
    /// way from the stored MagnetTime.
    /// </summary>
    public Sprite magnet1;
    public Sprite magnet2;
    public Sprite magnet3;
    public Sprite magnet4;
    public Sprite magnet5;

    //BUTTONS
    public Button MultiButUpgrade;
    /// <summary>
    /// MultiButUpgrade and MagnetButUpgrade become non-interactable once their duration reaches the
    /// last sprite step. Nothing in this class makes them interactable again.
    /// </summary>
    public Button MagnetButUpgrade;
    #endregion

    /// <summary>
    /// Loads every persisted value the menu shows, fills the labels and hides the dialog so the
    /// menu opens with no prompt. When a key is absent, the defaults are 20 and 30 seconds for the
    /// durations and 0 for balances and counts.
    /// </summary>
    private void Start()
    {
        // The null check below only logs a message. Update reads _TextureSwapping.arrayPos with no
        // check, so the component has to be on this GameObject.
        _TextureSwapping = GetComponent<TextureSwapping>();
        if (_TextureSwapping == null)
        {
            Debug.Log("_TextureSwapping is null. This is the problem");
        }

        // GetFloat returns 20 when MultiTime has never been saved, which matches the first step of
        // the Multiplier sprite ladder.
        timeScoreMulti = PlayerPrefs.GetFloat("MultiTime", 20.00f); // pokretanje vremena za multi
        stanjeMulti.text = timeScoreMulti + "s"; //provera da li je uzeto iz PlayerPrefs / INICIJALNO

        // Defaults to 30 when MagnetTime has never been saved, which matches the first Magnet
        // sprite step.
        timeMagnet = PlayerPrefs.GetFloat("MagnetTime", 30.0f); //pokretanje magnet vremena
        stanjeMagnet.text = timeMagnet + "s";

        // Adding the int to an empty string turns it into its decimal text, so a fresh save shows
        // 0.
        shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
        Shurikeni.text = "" + shurikenValue;

        // CoinScore1 is the single coin key that every coin purchase below reads and writes.
        coinValue = PlayerPrefs.GetInt("CoinScore1", 0);

        #region Yes No things
        // Hidden at start. Each section later enables only the parts its prompt needs: Yes and No
        // for a confirmation, or Ok for a refusal.
        yesDugme.gameObject.SetActive(false);
        noDugme.gameObject.SetActive(false);
        okDugme.gameObject.SetActive(false);
        prozor.gameObject.SetActive(false);
        panel.gameObject.SetActive(false);
        #endregion

        // The owned boost counts are loaded here for the first frame and reloaded at the end of
        // each Update.
        brojMulti = PlayerPrefs.GetInt("Multiplier", 0);
        brojText.text = "" + brojMulti;

        brojMagnet = PlayerPrefs.GetInt("Magnet", 0);
        brojTextMagnet.text = "" + brojMagnet;

    }

    #region YesNo
    /// <summary>
    /// Only raises the flag. The purchase itself is written by the next Update to run, so its
    /// effects appear there and not inside this call.
    /// </summary>
    public void Yes()
    {
        yes = true;
    }

    /// <summary>
    /// Only raises the flag. The section that is waiting hides the dialog and drops its request
    /// without writing anything.
    /// </summary>
    public void No()
    {
        no = true;
    }

    /// <summary>
    /// Only raises the flag. It answers the not-enough message, and the waiting section hides the
    /// Ok dialog and ends its request.
    /// </summary>
    public void Ok()
    {
        ok = true;
    }

    /// <summary>
    /// One-shot request for the costume at the current arrayPos. It selects an owned costume, or
    /// opens the price dialog for an unowned one.
    /// </summary>
    public void Unlock()
    {
        unlock = true;
    }
    #endregion

    #region coliders
    /// <summary>
    /// Queues a 10-shuriken Multiplier purchase. Update keeps the dialog up every frame until Yes,
    /// No or Ok is pressed.
    /// </summary>
    public void Multiplier()
    {
        boolMultiplier = true;
    }

    /// <summary>
    /// Queues a 10-shuriken Magnet purchase, handled the same way as Multiplier.
    /// </summary>
    public void Magnet()
    {
        boolMagnet = true;
    }

    /// <summary>
    /// Queues a 1000-coin purchase that adds 5 seconds to the Multiplier duration.
    /// </summary>
    public void MultiplierTime()
    {
        boolMultiplierTime = true;
    }

    /// <summary>
    /// Queues a 1000-coin purchase that adds 10 seconds to the Magnet duration.
    /// </summary>
    public void MagnetTime()
    {
        boolMagnetTime = true;
    }
    #endregion

    /// <summary>
    /// Works as a polling loop. Each pending request shows its dialog again and then checks the
    /// answer flags in the same pass, so on the frame an answer arrives both the show and the hide
    /// run, and the hide wins. The sections share one dialog and one set of answer flags, and their
    /// fixed order decides which section uses an answer first.
    /// </summary>
    void Update()
    {
        #region KOSTIMI
        PlayerPrefs.GetInt("Kostim0");
        PlayerPrefs.GetInt("Kostim1");
        PlayerPrefs.GetInt("Kostim2");
        PlayerPrefs.GetInt("Kostim3");
        PlayerPrefs.GetInt("Kostim4");
        PlayerPrefs.GetInt("Kostim5");
        PlayerPrefs.GetInt("Kostim6");
        PlayerPrefs.GetInt("Kostim7");
        PlayerPrefs.GetInt("Kostim8");
        PlayerPrefs.GetInt("Kostim9");
        PlayerPrefs.GetInt("Kostim10");
        PlayerPrefs.GetInt("Kostim11");
        PlayerPrefs.GetInt("Kostim12");
        PlayerPrefs.GetInt("Kostim13");
        PlayerPrefs.GetInt("Kostim14");
        PlayerPrefs.GetInt("Kostim15");
        #endregion

        #region MagnetIMulti
        // Runs every frame while the request is pending. Showing the prompt before testing the
        // answer keeps the dialog visible between clicks and still lets an answer close it within
        // the same frame.
        if (boolMultiplier)
        {
            // Uses the cached balance. With 10 shurikens the confirmation prompt appears, and with
            // 9 the Ok-only message appears.
            if (shurikenValue >= 10)
            {
                panel.gameObject.SetActive(true);
                prozor.gameObject.SetActive(true);
                prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 10 SHURIKENS?";
                yesDugme.gameObject.SetActive(true);
                noDugme.gameObject.SetActive(true);
            }
            else
            {
                // Only Ok is enabled for this message, and the ok branch below is what ends the
                // request.
                panel.gameObject.SetActive(true);
                prozor.gameObject.SetActive(true);
                prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH SHURIKENS!";
                okDugme.gameObject.SetActive(true);

                Debug.Log("Nemas kinte SELJACINO!!! :D");
            }

            if (yes == true)
            {
                // Writes the new count and balance to PlayerPrefs before anything reads them back.
                // For example, 3 owned and 25 shurikens are stored as 4 and 15. brojMulti is
                // reloaded from the key at the end of this block.
                PlayerPrefs.SetInt("Multiplier", brojMulti + 1);
                PlayerPrefs.SetInt("Shuriken", shurikenValue - 10);
                // shurikenValue still holds the balance from before the purchase, so this sets the
                // label to 25 in the example. The reload from the Shuriken key near the end of
                // Update changes it to 15 within the same frame.
                Shurikeni.text = "" + shurikenValue;

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                // Clearing yes here keeps later sections in this frame, including the costume
                // blocks that test yes on their own, from acting on the same answer.
                yes = false;

                // Ending the request stops the prompt from being shown again on the next frame.
                boolMultiplier = false;
            }
            else if (no == true)
            {
                // Declining only hides the dialog and ends the request. Nothing is written to
                // PlayerPrefs.
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;

                boolMultiplier = false;
            }

            // Ok is tested separately from yes and no because it answers the not-enough message.
            // It hides only the parts that message showed.
            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;

                boolMultiplier = false;
            }

            // Reads back the key that was just written, so after a yes the label already shows the
            // new count, for example 4, in this frame.
            brojMulti = PlayerPrefs.GetInt("Multiplier", 0);

            brojText.text = "" + brojMulti;

        }
        // Follows the same flow as the Multiplier request, with the Magnet key: 10 shurikens buy
        // one Magnet, and the request stays pending until yes, no or ok.
        if (boolMagnet)
        {
            if (shurikenValue >= 10)
            {
                panel.gameObject.SetActive(true);
                prozor.gameObject.SetActive(true);
                prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 10 SHURIKENS?";
                yesDugme.gameObject.SetActive(true);
                noDugme.gameObject.SetActive(true);
            }
            else
            {
                panel.gameObject.SetActive(true);
                prozor.gameObject.SetActive(true);
                prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH SHURIKENS!";
                okDugme.gameObject.SetActive(true);

                Debug.Log("Nemas kinte SELJACINO!!! :D");
            }

            if (yes == true)
            {
                // For example, 0 Magnets and 12 shurikens are stored as 1 and 2. The label below
                // reads the new count back from the key.
                PlayerPrefs.SetInt("Magnet", brojMagnet + 1);
                PlayerPrefs.SetInt("Shuriken", shurikenValue - 10);
                // Still shows the balance from before the purchase until the Shuriken reload near
                // the end of Update replaces it.
                Shurikeni.text = "" + shurikenValue;

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                // Cleared so that a later section in this frame cannot act on the same yes.
                yes = false;

                // Ends the Magnet request so the prompt is not shown again.
                boolMagnet = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;

                boolMagnet = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;

                boolMagnet = false;
            }

            // Reloaded from the key every pending frame, so the label follows the stored count
            // right after a purchase.
            brojMagnet = PlayerPrefs.GetInt("Magnet", 0);

            brojTextMagnet.text = "" + brojMagnet;
        }
        #endregion

        #region time
        //HANDLING UPGRADE TIMER I COINS

            if (boolMultiplierTime) // ukoliko je pritisnuo dugme multiply time
            {
                // The coin-bought duration upgrade stays pending until answered, like the shuriken
                // requests. The 1000-coin price is compared with the cached coinValue, so exactly
                // 1000 coins is enough.
                if (coinValue >= 1000)
                {
                    panel.gameObject.SetActive(true);
                    prozor.gameObject.SetActive(true);
                    prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 1000 COINS??";
                    yesDugme.gameObject.SetActive(true);
                    noDugme.gameObject.SetActive(true);
                }
                else
                {
                    panel.gameObject.SetActive(true);
                    prozor.gameObject.SetActive(true);
                    prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                    okDugme.gameObject.SetActive(true);

                    Debug.Log("Nemas kinte SELJACINO!!! :D");
                }

                if (yes == true)
                {
                    // Adds 5 seconds to the cached duration and subtracts 1000 from the cached
                    // balance. For example, 20 seconds and 2500 coins are stored as 25 seconds and
                    // 1500 coins. The reload below reads the new MultiTime back.
                    PlayerPrefs.SetFloat("MultiTime", timeScoreMulti + 5.00f);
                    PlayerPrefs.SetInt("CoinScore1", coinValue - 1000); //Oduzimamo 1000 gold-a

                    // Sets the shuriken label to its unchanged balance, since this purchase costs
                    // coins.
                    Shurikeni.text = "" + shurikenValue;

                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    yesDugme.gameObject.SetActive(false);
                    noDugme.gameObject.SetActive(false);

                    yes = false;

                    // Ends the request, so the next frame neither shows the prompt again nor buys
                    // a second 5 seconds.
                    boolMultiplierTime = false;
                }
                else if (no == true)
                {
                    // Declining hides the dialog and ends the request. The duration and coins stay
                    // as they were.
                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    yesDugme.gameObject.SetActive(false);
                    noDugme.gameObject.SetActive(false);

                    no = false;

                    boolMultiplierTime = false;
                }

                if (ok == true)
                {
                    // Closes the not-enough-coins message and ends the request.
                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    okDugme.gameObject.SetActive(false);

                    ok = false;

                    boolMultiplierTime = false;
                }

                // Passes the current field as the default, so if MultiTime has never been saved
                // the field keeps the value loaded in Start.
                timeScoreMulti = PlayerPrefs.GetFloat("MultiTime", timeScoreMulti);

                // Shows the duration just read back, for example 25s after one purchase from 20.
                stanjeMulti.text = timeScoreMulti + "s";
            }
            // Works like the Multiplier duration upgrade, but each 1000-coin purchase adds 10
            // seconds instead of 5.
            if (boolMagnetTime) // ako je pritisnuo dugme od magnet time
            {
                if (coinValue >= 1000)
                {
                    panel.gameObject.SetActive(true);
                    prozor.gameObject.SetActive(true);
                    prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 1000 COINS?";
                    yesDugme.gameObject.SetActive(true);
                    noDugme.gameObject.SetActive(true);
                }
                else
                {
                    panel.gameObject.SetActive(true);
                    prozor.gameObject.SetActive(true);
                    prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                    okDugme.gameObject.SetActive(true);

                    Debug.Log("Nemas kinte SELJACINO!!! :D");
                }

                if (yes == true)
                {
                    // For example, 40 seconds and 3000 coins are stored as 50 seconds and 2000
                    // coins.
                    PlayerPrefs.SetFloat("MagnetTime", timeMagnet + 10.00f);
                    PlayerPrefs.SetInt("CoinScore1", coinValue - 1000);

                    Shurikeni.text = "" + shurikenValue;

                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    yesDugme.gameObject.SetActive(false);
                    noDugme.gameObject.SetActive(false);

                    yes = false;

                    // Ends the request so the purchase happens once per confirmed Yes.
                    boolMagnetTime = false;
                }
                else if (no == true)
                {
                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    yesDugme.gameObject.SetActive(false);
                    noDugme.gameObject.SetActive(false);

                    no = false;

                    boolMagnetTime = false;
                }

                if (ok == true)
                {
                    panel.gameObject.SetActive(false);
                    prozor.gameObject.SetActive(false);
                    okDugme.gameObject.SetActive(false);

                    ok = false;

                    boolMagnetTime = false;
                }

                // Passes the current field as the default, so a missing MagnetTime key leaves the
                // value loaded in Start in place.
                timeMagnet = PlayerPrefs.GetFloat("MagnetTime", timeMagnet);

                stanjeMagnet.text = timeMagnet + "s";
            }
        #endregion

        #region UI Upgrades
        //MULTI
        if (PlayerPrefs.GetFloat("MultiTime", 20.00f) == 20.00f)
        {
            // Only this first test passes a default. When MultiTime has never been saved it reads
            // as 20, so the first sprite shows. The later tests read 0 for a missing key and match
            // nothing.
            MultiUpgrade.GetComponent<Image>().sprite = multi1;
        }
        // Exact float equality works here because the stored values are 20 plus whole multiples of
        // 5, which a float holds exactly. A value off this ladder matches no test and leaves the
        // sprite unchanged.
        if (PlayerPrefs.GetFloat("MultiTime") == 25.00f)
        {
            MultiUpgrade.GetComponent<Image>().sprite = multi2;
        }
        if (PlayerPrefs.GetFloat("MultiTime") == 30.00f)
        {
            MultiUpgrade.GetComponent<Image>().sprite = multi3;
        }
        if (PlayerPrefs.GetFloat("MultiTime") == 35.00f)
        {
            MultiUpgrade.GetComponent<Image>().sprite = multi4;
        }
        if (PlayerPrefs.GetFloat("MultiTime") == 40.00f)
        {
            // Four purchases reach 40, since 20 plus 4 times 5 is 40. At that point the upgrade
            // button is also disabled.
            MultiUpgrade.GetComponent<Image>().sprite = multi5;
            MultiButUpgrade.interactable = false;
        }

        //MAGNET
        if (PlayerPrefs.GetFloat("MagnetTime", 30.00f) == 30.00f)
        {
            // When MagnetTime has never been saved, the default of 30 selects the first sprite.
            // The later tests read 0 for a missing key.
            MagnetUpgrade.GetComponent<Image>().sprite = magnet1;
        }
        // The steps climb by 10 from 30, matching the 10 seconds added per purchase.
        if (PlayerPrefs.GetFloat("MagnetTime") == 40.00f)
        {
            MagnetUpgrade.GetComponent<Image>().sprite = magnet2;
        }
        if (PlayerPrefs.GetFloat("MagnetTime") == 50.00f)
        {
            MagnetUpgrade.GetComponent<Image>().sprite = magnet3;
        }
        if (PlayerPrefs.GetFloat("MagnetTime") == 60.00f)
        {
            MagnetUpgrade.GetComponent<Image>().sprite = magnet4;
        }
        if (PlayerPrefs.GetFloat("MagnetTime") == 70.00f)
        {
            // Four purchases reach 70, since 30 plus 4 times 10 is 70. The Magnet upgrade button
            // is disabled at this step.
            MagnetUpgrade.GetComponent<Image>().sprite = magnet5;
            MagnetButUpgrade.interactable = false;
        }
        #endregion

        #region Textures c0
        // Costume 0 has no price and no ownership check. Its label always reads SET THIS!, and an
        // Unlock press only stores 0 as the selected Texture.
        if (_TextureSwapping.arrayPos == 0)
        {
            dugmeText.text = "SET THIS!";
            if (unlock == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                unlock = false;
            }
        }
        #endregion

        #region Textures c1
        // Costume 1 costs 5000 coins. Ownership is decided by HasKey, so any stored value under
        // Kostim1 counts as owned. Buying writes 1 under that key, and the label switches to SET
        // THIS! from the next frame.
        if (_TextureSwapping.arrayPos == 1)
        {
            // For an owned costume, an Unlock press only stores arrayPos as the selected Texture.
            // No coins are taken.
            if (_TextureSwapping.arrayPos == 1 && PlayerPrefs.HasKey("Kostim1") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                // Cleared whether or not it was set, so one Unlock press is used only once.
                unlock = false;
            }
            else
            {
                // The price label is written on every frame in which the costume is unowned.
                dugmeText.text = "5000 COINS TO UNLOCK!";
                // The dialog opens once per Unlock press, not on every frame. SetActive keeps it
                // visible until one of the answer branches below hides it.
                if (unlock == true)
                {
                    // Compares with the cached balance, so exactly 5000 coins passes.
                    if (coinValue >= 5000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 5000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            // The answer checks sit outside both the ownership test and the unlock test. They run
            // on every frame in which arrayPos is 1, whether or not this block opened the dialog.
            if (yes == true)
            {
                // Buying also selects the costume. Texture gets arrayPos, the price comes off the
                // cached balance (for example, 6200 leaves 1200), and Kostim1 is set to 1.
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 5000);
                PlayerPrefs.SetInt("Kostim1", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                // Declining closes the dialog without writing anything. The costume stays unowned
                // and the price label stays up.
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                // Closes the not-enough-coins message. The label keeps showing the price.
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c2
        // Costume 2 follows the same flow as costume 1, but costs 7000 coins and uses the Kostim2
        // key.
        if (_TextureSwapping.arrayPos == 2)
        {
            if (_TextureSwapping.arrayPos == 2 && PlayerPrefs.HasKey("Kostim2") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "7000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    // Compares with the cached balance, so 7000 coins or more opens the
                    // confirmation prompt and 6999 shows the Ok message.
                    if (coinValue >= 7000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 7000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // For example, 9000 coins leave 2000 after this purchase.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 7000);
                PlayerPrefs.SetInt("Kostim2", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c3
        // Costume 3 follows the same flow, costs 7000 coins and uses the Kostim3 key.
        if (_TextureSwapping.arrayPos == 3)
        {
            if (_TextureSwapping.arrayPos == 3 && PlayerPrefs.HasKey("Kostim3") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "7000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 7000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 7000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // Exactly 7000 coins passes the check and leaves a balance of 0.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 7000);
                PlayerPrefs.SetInt("Kostim3", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c4
        // Costume 4 follows the same flow, costs 7000 coins and uses the Kostim4 key.
        if (_TextureSwapping.arrayPos == 4)
        {
            if (_TextureSwapping.arrayPos == 4 && PlayerPrefs.HasKey("Kostim4") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "7000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 7000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 7000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // The balance written here is read back into coinValue at the end of this Update.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 7000);
                PlayerPrefs.SetInt("Kostim4", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c5
        // Costume 5 follows the same flow, costs 10000 coins and uses the Kostim5 key.
        if (_TextureSwapping.arrayPos == 5)
        {
            if (_TextureSwapping.arrayPos == 5 && PlayerPrefs.HasKey("Kostim5") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "10000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 10000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 10000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // For example, 12500 coins leave 2500 after this purchase.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 10000);
                PlayerPrefs.SetInt("Kostim5", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c6
        // Costume 6 follows the same flow, costs 10000 coins and uses the Kostim6 key.
        if (_TextureSwapping.arrayPos == 6)
        {
            if (_TextureSwapping.arrayPos == 6 && PlayerPrefs.HasKey("Kostim6") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "10000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 10000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 10000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 10000);
                // From the next frame, HasKey finds this key, so the block takes the owned branch
                // and shows SET THIS!.
                PlayerPrefs.SetInt("Kostim6", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c7
        // Costume 7 follows the same flow, costs 15000 coins and uses the Kostim7 key.
        if (_TextureSwapping.arrayPos == 7)
        {
            if (_TextureSwapping.arrayPos == 7 && PlayerPrefs.HasKey("Kostim7") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "15000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 15000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 15000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // For example, 15000 coins pass the check and leave 0.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 15000);
                PlayerPrefs.SetInt("Kostim7", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c8
        // Costume 8 follows the same flow, costs 15000 coins and uses the Kostim8 key.
        if (_TextureSwapping.arrayPos == 8)
        {
            if (_TextureSwapping.arrayPos == 8 && PlayerPrefs.HasKey("Kostim8") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "15000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 15000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 15000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 15000);
                PlayerPrefs.SetInt("Kostim8", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c9
        // Costume 9 follows the same flow, costs 15000 coins and uses the Kostim9 key.
        if (_TextureSwapping.arrayPos == 9)
        {
            if (_TextureSwapping.arrayPos == 9 && PlayerPrefs.HasKey("Kostim9") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "15000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 15000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 15000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 15000);
                PlayerPrefs.SetInt("Kostim9", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c10
        // Costume 10 follows the same flow, costs 20000 coins and uses the Kostim10 key.
        if (_TextureSwapping.arrayPos == 10)
        {
            if (_TextureSwapping.arrayPos == 10 && PlayerPrefs.HasKey("Kostim10") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "20000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 20000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 20000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // For example, 26000 coins leave 6000 after this purchase.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 20000);
                PlayerPrefs.SetInt("Kostim10", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c11
        // Costume 11 follows the same flow, costs 20000 coins and uses the Kostim11 key.
        if (_TextureSwapping.arrayPos == 11)
        {
            if (_TextureSwapping.arrayPos == 11 && PlayerPrefs.HasKey("Kostim11") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "20000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 20000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 20000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 20000);
                PlayerPrefs.SetInt("Kostim11", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c12
        // Costume 12 follows the same flow, costs 20000 coins and uses the Kostim12 key.
        if (_TextureSwapping.arrayPos == 12)
        {
            if (_TextureSwapping.arrayPos == 12 && PlayerPrefs.HasKey("Kostim12") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "20000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 20000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 20000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 20000);
                PlayerPrefs.SetInt("Kostim12", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c13
        // Costume 13 follows the same flow, costs 20000 coins and uses the Kostim13 key.
        if (_TextureSwapping.arrayPos == 13)
        {
            if (_TextureSwapping.arrayPos == 13 && PlayerPrefs.HasKey("Kostim13") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "20000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 20000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 20000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 20000);
                PlayerPrefs.SetInt("Kostim13", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c14
        // Costume 14 follows the same flow, costs 30000 coins and uses the Kostim14 key.
        if (_TextureSwapping.arrayPos == 14)
        {
            if (_TextureSwapping.arrayPos == 14 && PlayerPrefs.HasKey("Kostim14") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "30000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 30000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 30000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                // For example, 31000 coins leave 1000 after this purchase.
                PlayerPrefs.SetInt("CoinScore1", coinValue - 30000);
                PlayerPrefs.SetInt("Kostim14", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        #region Textures c15
        // Costume 15 follows the same flow, costs 30000 coins and uses the Kostim15 key.
        if (_TextureSwapping.arrayPos == 15)
        {
            if (_TextureSwapping.arrayPos == 15 && PlayerPrefs.HasKey("Kostim15") == true)
            {
                dugmeText.text = "SET THIS!";
                if (unlock == true)
                {
                    PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                }
                unlock = false;
            }
            else
            {
                dugmeText.text = "30000 COINS TO UNLOCK!";
                if (unlock == true)
                {
                    if (coinValue >= 30000)
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "ARE YOU SURE YOU WANT TO BUY IT FOR 30000 COINS?";
                        yesDugme.gameObject.SetActive(true);
                        noDugme.gameObject.SetActive(true);
                    }
                    else
                    {
                        panel.gameObject.SetActive(true);
                        prozor.gameObject.SetActive(true);
                        prozorText.text = "SORRY, YOU DON'T HAVE ENOUGH COINS!";
                        okDugme.gameObject.SetActive(true);

                        Debug.Log("Nemas kinte SELJACINO!!! :D");
                    }
                }
                unlock = false;
            }
            if (yes == true)
            {
                PlayerPrefs.SetInt("Texture", _TextureSwapping.arrayPos);
                PlayerPrefs.SetInt("CoinScore1", coinValue - 30000);
                // As with the other costumes, the Texture selection and the ownership key are
                // written in the same step, so a bought costume is also the selected one.
                PlayerPrefs.SetInt("Kostim15", 1);

                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                yes = false;
            }
            else if (no == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                yesDugme.gameObject.SetActive(false);
                noDugme.gameObject.SetActive(false);

                no = false;
            }

            if (ok == true)
            {
                panel.gameObject.SetActive(false);
                prozor.gameObject.SetActive(false);
                okDugme.gameObject.SetActive(false);

                ok = false;
            }
        }
        #endregion

        //GLOBAL COINS I SHURIKENI I BROJ UPGRADE-OVA U MENU-U
        brojMulti = PlayerPrefs.GetInt("Multiplier", 0);
        brojText.text = "" + brojMulti;

        // These reloads run after every section, so each count and balance label ends the frame
        // matching PlayerPrefs, including any changes written earlier in this Update.
        brojMagnet = PlayerPrefs.GetInt("Magnet", 0);
        brojTextMagnet.text = "" + brojMagnet;

        // This is where the shuriken label picks up a balance reduced by a Multiplier or Magnet
        // purchase made in this frame.
        shurikenValue = PlayerPrefs.GetInt("Shuriken", 0);
        Shurikeni.text = "" + shurikenValue;

        // coinValue is refreshed last, so the next frame's price checks use the balance after any
        // coin purchase made in this one.
        coinValue = PlayerPrefs.GetInt("CoinScore1", 0); // Global coin login in menu.

        #region Unlock Default Kostime
        PlayerPrefs.GetInt("Kostim0");
        PlayerPrefs.GetInt("Kostim1");
        PlayerPrefs.GetInt("Kostim2");
        PlayerPrefs.GetInt("Kostim3");
        PlayerPrefs.GetInt("Kostim4");
        PlayerPrefs.GetInt("Kostim5");
        PlayerPrefs.GetInt("Kostim6");
        PlayerPrefs.GetInt("Kostim7");
        PlayerPrefs.GetInt("Kostim8");
        PlayerPrefs.GetInt("Kostim9");
        PlayerPrefs.GetInt("Kostim10");
        PlayerPrefs.GetInt("Kostim11");
        PlayerPrefs.GetInt("Kostim12");
        PlayerPrefs.GetInt("Kostim13");
        PlayerPrefs.GetInt("Kostim14");
        PlayerPrefs.GetInt("Kostim15");
        #endregion

    }
}
#endregion
