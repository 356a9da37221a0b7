/*
 * Shows the end-of-level results once EndTimer2Script.EndOfLevel is true and
 * GUIscript2Script.async is null. It turns on the result objects and picks a one-, two- or
 * three-star texture and particle set from the run time. It hides the in-game button objects and
 * draws the player's time, the best time and the gems collected against the level's gem total.
 * Start must run first, because it records the loaded scene index that the gem lookup and the star
 * thresholds both depend on, and it scales the styles' font sizes to the screen. Pressing Escape
 * on the results starts loading scene 0 and clears the end flag, so the screen stops drawing.
 */
using UnityEngine;

public class EndLevel : MonoBehaviour {

    public EndTimer2 EndTimer2Script; 
    public GUIscript2 GUIscript2Script; 

    public GUIStyle asking; 
    public GUIStyle infoScoreStyle; 
    public GUIStyle Score3DStyle; 
	public GUIStyle newRecord3DStyle; 

	/// <summary>
	/// Scene build index set in Start. Only indexes 1 through 8 have gem totals and star
	/// thresholds; any other index leaves PointsGem at its Inspector value and sets no stars.
	/// </summary>
	public int whatLevelID; 

	public Texture blackBackr; 

    public Material StarMat; 
    public Texture starTexEnd; 
    public Texture star1Gold; 
    public Texture star2Gold; 
    public Texture star3Gold; 

    public GameObject endlevelGUI; 
    public GameObject endlevelB1; 
    public GameObject endlevelB2;
    public GameObject starParticle1; 
    public GameObject starParticle2; 
    public GameObject starParticle3; 

    /// <summary>
    /// Denominator of the GEMS label; GemsPerLevel copies one of the per-level values below into
    /// it.
    /// </summary>
    public int PointsGem; 
    public int PointsGemL1 = 100; 
    public int PointsGemL2 = 150; 
    public int PointsGemL3 = 200; 
    public int PointsGemL4 = 250; 
    public int PointsGemL5 = 300; 
    public int PointsGemL6 = 350; 
    public int PointsGemL7 = 400; 
	public int PointsGemL8 = 450; 

    public GameObject guiButtons; 
    public GameObject guiButtonsMap;

    // Use this for initialization
	void  Start () 
    {
		// Must be set before GemsPerLevel runs, because that method reads it.
		whatLevelID = Application.loadedLevel; // get id

		GemsPerLevel(); 

        // get Res
        float sX = Screen.width;
        float sY = Screen.height;

        // Font sizes by screen resolution. Ranges leave gaps, e.g. 800x700 matches no branch, and
        // the styles then keep their Inspector sizes.
        if (sX <= 480 && sY <= 320)
        {
            infoScoreStyle.fontSize = 13; // big font for focus
            Score3DStyle.fontSize = 24;
            newRecord3DStyle.fontSize = 28;
            asking.fontSize = 20;
        }
        else if (sX < 1024 && sX > 480 && sY <= 600 && sY > 320)
        {
            infoScoreStyle.fontSize = 20; // big font for focus
            Score3DStyle.fontSize = 38;
            newRecord3DStyle.fontSize = 50;
            asking.fontSize = 30;
        }
        else if (sX <= 1280 && sX >= 1025 && sY <= 800 && sY >= 600)
        {
            infoScoreStyle.fontSize = 36; // big font for focus
            Score3DStyle.fontSize = 30;
            newRecord3DStyle.fontSize = 58;
            asking.fontSize = 36;
        }
        else if (sX > 1280 && sY > 720)
        {
            // Needs a width above 1280 and a height above 720, e.g. 1920x1080. A 1280x800 screen
            // is caught by the previous branch instead.
            infoScoreStyle.fontSize = 48; // big font for focus
            Score3DStyle.fontSize = 58;
            newRecord3DStyle.fontSize = 68;
            asking.fontSize = 52;
        }
        else if (sX == 1024 && sY <= 768 && sY >= 500)
        {
            // Only a width of exactly 1024 reaches this branch, since the earlier branches need sX
            // < 1024 or sX >= 1025. For example, 1024x768 gets these sizes.
            infoScoreStyle.fontSize = 20;
            Score3DStyle.fontSize = 24;
            newRecord3DStyle.fontSize = 50;
            asking.fontSize = 26;
        }
    }
	
    // display the essential info
    void OnGUI () 
    {
        // bool - timer called 
        if (EndTimer2Script.EndOfLevel && GUIscript2Script.async == null) 
        {
            // Integer division, so the indent scales with width: a 1200-pixel screen gives 40,
            // which shifts score text 40 pixels right and down.
            int textIndent = Screen.width / 30; // 30
            Score3DStyle.contentOffset = new Vector2 (textIndent, textIndent);

            // These calls run on every OnGUI event while the condition holds, so the objects are
            // activated and the stars chosen again on each GUI pass, not just once.
            TurnOnObjectGUI();
            SetStarLevelEnd(); 
            TurnOffGUIbuttons(); 

            // score area
            GUILayout.BeginArea(new Rect((Screen.width / 2) - (Screen.width / 2.4f), (Screen.height / 2) - (Screen.height / 2.4f), (Screen.width / 1.2f), (Screen.height / 1.2f)), string.Empty, infoScoreStyle);
            // The area opened above is centred at 1/1.2 of the screen size. For example, 1200x720
            // gives x = 600 - 500 = 100, y = 360 - 300 = 60 and a size of 1000x600.
            GUILayout.BeginVertical();

            // A GUILayout area begins a GUI group, so these Rects are measured from the area's
            // top-left corner; the three rows sit at height/5.8, /3.7 and /3.1.
            GUI.Label(new Rect(0, Screen.height / 5.8f, (Screen.width / 1.5f), (Screen.height / 6)), "YOUR TIME: " + EndTimer2Script.scoreHMS, Score3DStyle);
            GUI.Label(new Rect(0, Screen.height / 3.7f, (Screen.width / 2), (Screen.height / 6)), "BEST TIME: " + EndTimer2Script.FirstScoreString, Score3DStyle);
            // The GUIContent pairs the text with GUIscript2Script.RedGemTex, so the gem icon is
            // drawn inside the same label.
            GUI.Label(new Rect(0, Screen.height / 3.1f, (Screen.width / 2), (Screen.height / 6)), new GUIContent ("GEMS: " + GUIscript2Script.displayRedGemPoints + "/" + PointsGem, GUIscript2Script.RedGemTex), Score3DStyle);

            GUILayout.EndVertical();

            // Level 8 and every other level handle Escape the same way. On key release, scene 0
            // starts loading through GUIscript2Script.LoadALevel, and EndOfLevel is cleared so
            // this block's condition fails on the next GUI pass.
            if (whatLevelID != 8)
            {
                if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
                {
                    StartCoroutine(GUIscript2Script.LoadALevel(0));
                    EndTimer2Script.EndOfLevel = false;
                }
            }
            else
            {
                if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
                {
                    StartCoroutine(GUIscript2Script.LoadALevel(0));
                    EndTimer2Script.EndOfLevel = false;
                }
            }
            // Closes the area before the record label, which is therefore placed in screen
            // coordinates: centred horizontally and one third of the width wide. When newRecord is
            // false, an empty label is drawn there in the same style.
            GUILayout.EndArea();

            // create label for new score 
            if (EndTimer2Script.newRecord)

                GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 6), (Screen.height / 2) - (Screen.height / 2.9f), (Screen.width / 3), (Screen.height / 10.4f)), "NEW RECORD!", newRecord3DStyle);

                else
                    GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 6), (Screen.height / 2) - (Screen.height / 2.9f), (Screen.width / 3), (Screen.height / 10.4f)), string.Empty, newRecord3DStyle);
        }
    }

    /// <summary>
    /// Shows the result panel objects; it is called on every GUI pass of the results screen.
    /// </summary>
    public virtual void TurnOnObjectGUI ()
    {
        endlevelGUI.gameObject.SetActive(true);
        endlevelB1.gameObject.SetActive(true);
        endlevelB2.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides both in-game button objects while the results are up; nothing in this class turns them
    /// back on.
    /// </summary>
    public virtual void TurnOffGUIbuttons()
    {
        guiButtons.gameObject.SetActive(false);
        guiButtonsMap.gameObject.SetActive(false);
    }

    public virtual void TurnOnStarParticle ()
    {
        
    }

    /// <summary>
    /// Stars depend on EndTimer2Script.newScore and per-level limits. A time at or above the upper
    /// limit gives one star, a time strictly between the limits gives two, and a time at or below
    /// the lower limit but above zero gives three. For example, level 4 with 300 is below 420 and
    /// above 240, so it gets two stars and two particles. Zero or a negative value matches nothing
    /// and changes nothing. Particles are only ever switched on, never off here.
    /// </summary>
    public virtual void SetStarLevelEnd ()
    {
        float runTime = EndTimer2Script.newScore; 

        if (whatLevelID == 1) 
        {
            if (runTime >= 270)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 150 && runTime < 270 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 150 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        if (whatLevelID == 2) 
        {
            if (runTime >= 300)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 210 && runTime < 300 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 210 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        // Uses the same 300/210 limits as level 2.
        if (whatLevelID == 3) 
        {
            if (runTime >= 300)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 210 && runTime < 300 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 210 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        if (whatLevelID == 4) 
        {
            if (runTime >= 420)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 240 && runTime < 420 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 240 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        if (whatLevelID == 5) 
        {
            if (runTime >= 510)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 360 && runTime < 510 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 360 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        if (whatLevelID == 6) 
        {
            if (runTime >= 570)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 390 && runTime < 570 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 390 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        if (whatLevelID == 7) 
        {
            if (runTime >= 810)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 570 && runTime < 810 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 570 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }

        // Uses the same 420/240 limits as level 4.
        if (whatLevelID == 8) 
        {
            if (runTime >= 420)
            {
                StarMat.mainTexture = star1Gold;
                starParticle1.gameObject.SetActive(true);
            }
            else if (runTime > 240 && runTime < 420 )
            {
                StarMat.mainTexture = star2Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
            }
            else if (runTime <= 240 && runTime > 0)
            {
                StarMat.mainTexture = star3Gold;
                starParticle1.gameObject.SetActive(true);
                starParticle2.gameObject.SetActive(true);
                starParticle3.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Uses separate ifs, but only one can match because whatLevelID holds one value. With the
    /// defaults, scene 5 gives 300. An index outside 1 to 8 keeps PointsGem's Inspector value.
    /// </summary>
    public virtual void GemsPerLevel ()
    {
        if (whatLevelID == 1 ) 
            PointsGem = PointsGemL1; 

        if (whatLevelID == 2 ) 
            PointsGem = PointsGemL2; 

        if (whatLevelID == 3 ) 
            PointsGem = PointsGemL3; 

        if (whatLevelID == 4 ) 
            PointsGem = PointsGemL4; 

        if (whatLevelID == 5 ) 
            PointsGem = PointsGemL5; 

        if (whatLevelID == 6 ) 
            PointsGem = PointsGemL6; 

        if (whatLevelID == 7 ) 
            PointsGem = PointsGemL7; 

		if (whatLevelID == 8 ) 
			PointsGem = PointsGemL8; 
    }
}
