/*
 * Moves a separator object by the screen height less an estimated banner height and an eighth of
 * that, once at Start; other scripts, through the static Instance, can hide it or show it only
 * when the network is up and a banner has loaded.
 */
using UnityEngine;

public class smartBannerSeparator : MonoBehaviour {

    public GameObject separator;

    Vector3 separatorPos;

    /// <summary>
    /// Set in Awake, so it holds the most recently awakened instance.
    /// </summary>
    public static smartBannerSeparator Instance;

    void Awake()
    {
        Instance = this;
        
    }

	// Use this for initialization
	void Start () {
        SB_separator();
	}

    public void SB_separator()
    {
        int bannerHeight = CalculateBannerHeight();

        // Integer division: a 50 px banner gives 6, not 6.25.
        float separatorHeight = bannerHeight/8;
        
        separator.transform.position = separator.transform.position
            + new Vector3(0,Screen.height - bannerHeight - separatorHeight,0);

    }

    public void Separator_OFF()
    {
        separator.SetActive(false);
    }

    public void Separator_ON()
    {
        if(!checkForApk.isNetDown && MIRETRA_GMA_Connector.isBannerLoaded) separator.SetActive(true);
    }

    int CalculateBannerHeight()
    {
        // The density factor keeps its fraction, so a 240 dpi screen scales by 1.5; a dpi of 0
        // (unknown) counts as 160.
        float density = (Screen.dpi > 0 ? Screen.dpi : 160) / 160f;
        // With dpi 320 the density is 2, so a 1280 px screen falls in the middle band and gets 100
        // px.
        if(Screen.height <= 400 * density)
        {
            return Mathf.RoundToInt(32 * density);
        }
        else if(Screen.height <= 720 * density)
        {
            return Mathf.RoundToInt(50 * density);
        }
        else
        {
            return Mathf.RoundToInt(90 * density);
        }
    }


}
