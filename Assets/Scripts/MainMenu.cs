using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class MainMenu : MonoBehaviour
{
    public GameObject adsPrefab;
    [Header("GDPR")]
    public GameObject gdprPanel;
    public Canvas main, quit, settings, leaders, resetask, resetok, help, billingcanv, warningcanv, feedcanv, levelhelpcanv;
    public Image zombie1, zombie2;
    public Toggle sOn, sOff, mOn, mOff, forestOn, epicOn, skaOn, toggleGDPR, toggleCOPPA;
    public SQL sql;
    public Image progress;
    public AudioSource z1voice, z2voice, tracks, click;
    public Button forestb, epicb, skab;
    public Text warningtext, levelcount;
    private float z1time, z2time, curlevel;
    private bool z1move = false, z2move = false;
    private string z1status = "NORMAL", z2status = "NORMAL";

	void CheckGDPR()
	{
		gdprPanel.SetActive(false);
		bool questions = PlayerPrefs.GetInt("GDPRQuestions", 0) == 1;
		if (!questions)
		{
			AitocManager.AppTrackingNotify((success) => { });
			AitocManager.UMPGetGDPRForm((success, needForm) =>
			{
				if (needForm)
					gdprPanel.SetActive(true);
				else
					AitocManager.AppTrackingNotify((notified) => { });
			});
		}
		else
		{
			AitocManager.AppTrackingNotify((success) => { });
		}
	}

	void Start()
    {
		main.gameObject.SetActive(true);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        mOn.gameObject.SetActive(false);
        sOn.gameObject.SetActive(false);
        tracks.enabled = false;
        if (PlayerPrefs.GetInt("music", 1) != 0)
        {
            mOff.gameObject.SetActive(false);
            mOn.gameObject.SetActive(true);
            tracks.enabled = true;
        }
        if (PlayerPrefs.GetInt("sounds", 1)!=0)
        {
            sOff.gameObject.SetActive(false);
            sOn.gameObject.SetActive(true);
        }
        progress.fillAmount = PlayerPrefs.GetInt("level") / 15f;
        levelcount.text = PlayerPrefs.GetInt("level") + " of 15";
        CheckGDPR();
		if (PlayerPrefs.GetInt("RateCount") > 0 && PlayerPrefs.GetInt("sendfeedback") == 1)
		{
			PlayerPrefs.SetInt("RateCount", 0);
			FeedbackShow();
		}
    }

    void Update()
    {
        if (!z1move)
        {
            z1time += Time.deltaTime;
            if (z1time >= 5)
            {
                z1time = 0;
                int rnd = UnityEngine.Random.Range(1, 4);
                if (rnd==1)
                    z1voice.Play();
                z1move = true;
                z1status = "WALK";
            }
        }
        else
        {
            if (z1status == "WALK")
            {
                zombie1.transform.Translate(-150 * Time.deltaTime, 0, 0);
                if (zombie1.transform.localPosition.x <= -1576)
                {
                    z1move = false;
                    z1time = 0;
                    z1status = "NORMAL";
                    zombie1.transform.localPosition = new Vector3(1700, zombie1.transform.localPosition.y, zombie1.transform.localPosition.z);
                }
            }
        }
        if (!z2move)
        {
            z2time += Time.deltaTime;
            if (z2time >= 5)
            {
                z2time = 0;
                int rnd = UnityEngine.Random.Range(1, 4);
                if (rnd == 1)
                    z2voice.Play();
                z2move = true;
                z2status = "WALK";
            }
        }
        else
        {
            if (z2status == "WALK")
            {
                zombie2.transform.Translate(-100 * Time.deltaTime, 0, 0);
                if (zombie2.transform.localPosition.x <= -1493)
                {
                    z2move = false;
                    z2time = 0;
                    z2status = "NORMAL";
                    zombie2.transform.localPosition = new Vector3(1889, zombie2.transform.localPosition.y, zombie2.transform.localPosition.z);
                }
            }
        }
    }

    public void Quit()
    {
        Instantiate(adsPrefab);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_QUIT", "Main menu - Quit Button");
	}

    public void NoButton()
    {
        click.Play();
        main.gameObject.SetActive(true);
        quit.gameObject.SetActive(false);
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_QUIT_NO", "Main menu - Quit - No Button");
	}

    public void NoSButton()
    {
        click.Play();
        settings.gameObject.SetActive(true);
        resetask.gameObject.SetActive(false);
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_NO_RESET", "Main menu - Reset - No Button");
	}

    public void YesButton()
    {
        click.Play();
        Application.Quit();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_QUIT_YES", "Main menu - Quit - Yes Button");
	}

    public void Play()
    {
        if (PlayerPrefs.GetInt("level")==0)
            PlayerPrefs.SetInt("level", 1);
        main.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        switch (PlayerPrefs.GetInt("currentMap"))
        {
            case 1:
                SwipeMenu.ForestOpen();
                break;
            case 2:
                SwipeMenu.EpicOpen();
                break;
            default:
                SwipeMenu.SkaOpen();
                break;
        }
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_PLAY_MISSION", "Main menu - Play Mission");
	}

    public void Settings()
    {
        settings.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SETTINGS", "Main menu - Settings");
	}

    public void ForestOn()
    {
        forestb.gameObject.SetActive(true);
        epicb.gameObject.SetActive(false);
        skab.gameObject.SetActive(false);
        PlayerPrefs.SetInt("currentMap", 1);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SEL_FOREST", "Main menu - Forest Level Select");

	}
    public void EpicOn()
    {
        forestb.gameObject.SetActive(false);
        epicb.gameObject.SetActive(true);
        skab.gameObject.SetActive(false);
        PlayerPrefs.SetInt("currentMap", 2);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SEL_EPIC", "Main menu - Epic Level Select");

	}
    public void SkaOn()
    {
        forestb.gameObject.SetActive(false);
        epicb.gameObject.SetActive(false);
        skab.gameObject.SetActive(true);
        PlayerPrefs.SetInt("currentMap", 3);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SEL_SKA", "Main menu - Ska Level Select");

	}

    public void ForestPlay()
    {
        if (PlayerPrefs.GetInt("forest") >= PlayerPrefs.GetInt("level"))
        {
            PlayerPrefs.SetInt("currentMap", 1);
            Application.LoadLevel(sql.getNextLevel());
        }
        else
        {
            PlayerPrefs.SetInt("missCount", 0);
            settings.gameObject.SetActive(false);
            main.gameObject.SetActive(false);
            quit.gameObject.SetActive(false);
            leaders.gameObject.SetActive(false);
            resetask.gameObject.SetActive(false);
            resetok.gameObject.SetActive(false);
            help.gameObject.SetActive(false);
            billingcanv.gameObject.SetActive(false);
            warningcanv.gameObject.SetActive(false);
            feedcanv.gameObject.SetActive(false);
            levelhelpcanv.gameObject.SetActive(false);
        }
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_PLAY_FOREST", "Main menu - Play Forest Level");

	}
    public void EpicPlay()
    {
        if (PlayerPrefs.GetInt("epic") >= PlayerPrefs.GetInt("level"))
        {
            PlayerPrefs.SetInt("currentMap", 2);
            Application.LoadLevel(sql.getNextLevel());
        }
        else
        {
            PlayerPrefs.SetInt("missCount", 0);
            settings.gameObject.SetActive(false);
            main.gameObject.SetActive(false);
            quit.gameObject.SetActive(false);
            leaders.gameObject.SetActive(false);
            resetask.gameObject.SetActive(false);
            resetok.gameObject.SetActive(false);
            help.gameObject.SetActive(false);
            billingcanv.gameObject.SetActive(false);
            warningcanv.gameObject.SetActive(false);
            feedcanv.gameObject.SetActive(false);
            levelhelpcanv.gameObject.SetActive(false);
        }
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_PLAY_EPIC", "Main menu - Play Epic Level");
	}
    public void SkaPlay()
    {
        if (PlayerPrefs.GetInt("ska") >= PlayerPrefs.GetInt("level"))
        {
            PlayerPrefs.SetInt("currentMap", 3);
            Application.LoadLevel(sql.getNextLevel());
        }
        else
        {
            PlayerPrefs.SetInt("missCount", 0);
            settings.gameObject.SetActive(false);
            main.gameObject.SetActive(false);
            quit.gameObject.SetActive(false);
            leaders.gameObject.SetActive(false);
            resetask.gameObject.SetActive(false);
            resetok.gameObject.SetActive(false);
            help.gameObject.SetActive(false);
            billingcanv.gameObject.SetActive(false);
            warningcanv.gameObject.SetActive(false);
            feedcanv.gameObject.SetActive(false);
            levelhelpcanv.gameObject.SetActive(false);
        }
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_PLAY_SKA", "Main menu - Play Ska Level");
	}

    public void SoundsOn()
    {
        sOn.gameObject.SetActive(true);
        sOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("sounds", 1);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SOUNDS_ON", "Main menu - Sounds On");
	}
    public void SoundsOff()
    {
        sOff.gameObject.SetActive(true);
        sOn.gameObject.SetActive(false);
        PlayerPrefs.SetInt("sounds", 0);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_SOUNDS_OFF", "Main menu - Sounds Off");
	}

    public void MusicOn()
    {
        mOn.gameObject.SetActive(true);
        mOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("music", 1);
        tracks.enabled = true;
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_MUSIC_ON", "Main menu - Music On");
	}
    public void MusicOff()
    {
        mOff.gameObject.SetActive(true);
        mOn.gameObject.SetActive(false);
        PlayerPrefs.SetInt("music", 0);
        tracks.enabled = false;
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_MUSIC_OFF", "Main menu - Music Off");
	}

    public void ResetProgress()
    {
        resetask.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_RESET", "Main menu - Reset");
	}
    public void ResetYes()
    {
        resetok.gameObject.SetActive(true);
        resetask.gameObject.SetActive(false);
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetInt("forest", 1);
        PlayerPrefs.SetInt("epic", 1);
        PlayerPrefs.SetInt("ska", 1);
        progress.fillAmount = 0.0f;
        levelcount.text = "0 of 15";
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_YES_RESET", "Main menu - Reset - Yes Button");

	}
    public void ResetNo()
    {
        resetask.gameObject.SetActive(false);
        settings.gameObject.SetActive(true);
        click.Play();
    }
    public void ResetOk()
    {
        resetok.gameObject.SetActive(false);
        settings.gameObject.SetActive(true);
        click.Play();
    }


    public void LdrBoard()
    {
        leaders.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            WarningOpen("The internet connection isn't stable. To view your results please reconnect to the internet.");
            LdrNo();
        }
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_LEADER", "Main menu - Leaderboard");
	}
    public void LdrNo()
    {
        leaders.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        click.Play();
    }


    public void HelpOpen()
    {
        help.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        click.Play();
		AitocPlugin.LogCustEvent("T_MAIN_MENU", "T_HELP", "Main menu - Help");
	}
    public void HelpClose()
    {
        help.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        click.Play();
    }
    public void WarningOpen(string message)
    {
        warningcanv.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        warningtext.text = message;
        click.Play();
    }
    public void WarningClose()
    {
        warningcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        click.Play();
    }
    public void BillingOpen()
    {
        billingcanv.gameObject.SetActive(true);
        settings.gameObject.SetActive(false);
        main.gameObject.SetActive(false);
        quit.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        levelhelpcanv.gameObject.SetActive(false);
        click.Play();
    }
    public void BillingClose()
    {
        billingcanv.gameObject.SetActive(false);
        settings.gameObject.SetActive(true);
        click.Play();
    }

    public void FeedbackShow()
    {
        feedcanv.gameObject.SetActive(true);
        main.gameObject.SetActive(false);
        click.Play();
    }
    public void FeedbackNotNow()
    {
        feedcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        click.Play();
    }
    public void FeedbackNever()
    {
        feedcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        PlayerPrefs.SetInt("sendfeedback", 0);
        click.Play();
    }
    public void FeedbackYes()
    {
        feedcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        #if (UNITY_IOS)
            #pragma warning disable CS0618
                    UnityEngine.iOS.Device.RequestStoreReview();
            #pragma warning restore CS0618
        #endif
        click.Play();
    }

    public void VK()
    {
        Application.OpenURL("https://vk.com/example-studio");
        click.Play();
        
    }

    public void LevelHelpOpen()
    {
        levelhelpcanv.gameObject.SetActive(true);
        quit.gameObject.SetActive(false);
        settings.gameObject.SetActive(false);
        leaders.gameObject.SetActive(false);
        resetask.gameObject.SetActive(false);
        resetok.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        billingcanv.gameObject.SetActive(false);
        warningcanv.gameObject.SetActive(false);
        feedcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(false);
    }
    public void LevelHelpClose()
    {
        levelhelpcanv.gameObject.SetActive(false);
        main.gameObject.SetActive(true);
        click.Play();
    }

    public void PrivacyOpen()
    {
        Application.OpenURL("https://sites.google.com/studio.example/privacy-policy/");
    }

	public void OpenGDPR()
	{
		toggleGDPR.isOn = PlayerPrefs.GetInt("toggleGDPR", 1) == 1;
		toggleCOPPA.isOn = PlayerPrefs.GetInt("ToggleCOPPA", 0) == 1;
		gdprPanel.SetActive(true);
	}

	public void CloseGDPR()
	{
		PlayerPrefs.SetInt("toggleGDPR", toggleGDPR.isOn ? 1 : 0);
		PlayerPrefs.SetInt("ToggleCOPPA", toggleCOPPA.isOn ? 1 : 0);
		PlayerPrefs.SetInt("GDPRQuestions", 1);
		gdprPanel.SetActive(false);
	}
}
