using UnityEngine;

public class smartBannerSeparator : MonoBehaviour {

    public GameObject separator;

    Vector3 separatorPos;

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

        // Integer division floors the height, e.g. a 50 pixel banner gives a 6 pixel separator.
        float separatorHeight = (int)(bannerHeight/8);
        
        // The offset is added to the current position, so each call moves the separator again
        // rather than setting it.
        separator.transform.position = new Vector3(separator.transform.position.x, separator.transform.position.y, separator.transform.position.z) 
            + new Vector3(0,Screen.height - bannerHeight - separatorHeight,0);

    }

    public void Separator_OFF()
    {
        separator.SetActive(false);
    }

    public void Separator_ON()
    {
        // Shown only when online and a banner has loaded.
        if(!checkForApk.isNetDown && MIRETRA_GMA_Connector.isBannerLoaded) separator.SetActive(true);
    }

    int CalculateBannerHeight()
    {
        // The density factor is rounded to a whole number, so a 240 dpi screen scales by 2 and
        // below 80 dpi gives 0.
        if(Screen.height <= 400 * Mathf.RoundToInt(Screen.dpi / 160f))
        {
            return 32 * Mathf.RoundToInt(Screen.dpi / 160f);
        }
        else if(Screen.height <= 720 * Mathf.RoundToInt(Screen.dpi / 160f))
        {
            return 50 * Mathf.RoundToInt(Screen.dpi / 160f);
        }
        else
        {
            return 90 * Mathf.RoundToInt(Screen.dpi / 160f);
        }
    }


}
