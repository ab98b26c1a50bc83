/*
 * Mutes or unmutes the game and remembers the choice in PlayerPrefs under "Sound", where 1 means
 * muted and 2 means playing. Start applies the saved state, and each later CheckSound call applies
 * the state held in caseSwitch and then flips it, so repeated calls toggle.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioSource backgroundAudio;
    public GameObject icon;

    /// <summary>
    /// Holds the state the next CheckSound call applies: 1 mutes, 2 plays, and any other value
    /// changes nothing but still saves.
    /// </summary>
    private int caseSwitch = 2;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            caseSwitch = 1;
            // A stored 1 mutes at startup; any other or missing value falls to the else branch and
            // plays.
            CheckSound();
        }
        else
        {
            caseSwitch = 2;
            CheckSound();
        }
    }

    public void CheckSound()
    {
        switch (caseSwitch)
        {
            case 1:
                PlayerPrefs.SetInt("Sound", 1);
                backgroundAudio.Stop();
                AudioListener.volume = 0;
                icon.GetComponent<tk2dSprite>().SetSprite("musicOff");
                // Turns 1 into 2, so the next call unmutes.
                caseSwitch += 1;
                break;
            case 2:
                PlayerPrefs.SetInt("Sound", 2);
                backgroundAudio.Play();
                AudioListener.volume = 1;
                icon.GetComponent<tk2dSprite>().SetSprite("music");
                caseSwitch = 1;
                break;
            default:
                break;
        }

        // Saves even in the default case, so a toggle survives a restart.
        PlayerPrefs.Save();
    }
}
