/*
 * Counts down a build timer against a wall-clock deadline set in Start, showing minutes and
 * seconds through localized strings and a slider. When the remaining time reaches zero, or
 * SkipBuild is called, CompleteBuild writes database changes for the named building and
 * deactivates the object, which stops further Update calls.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    public int minutesTimer;
    public int secondsTimer;
    public Text counter;
    public Slider slider;
    public string building;
    public SQL sql;
    public Translate3 locale;

    private string[] temp;
    private string[] langdata;
    private DateTime timer;
    public bool run=true;
    private int minutesLeft;
    private int secondsLeft;
    void Start()
    {
        langdata = locale.langdata;
        // The deadline is absolute time, so frame rate does not affect the countdown; 2 minutes 30
        // seconds gives a slider range of 150.
        timer = DateTime.Now.AddMinutes(minutesTimer);
        timer = timer.AddSeconds(secondsTimer);
        secondsLeft = secondsTimer;
        minutesLeft = minutesTimer;
        slider.maxValue = minutesLeft * 60 + secondsLeft;
    }

    // Update is called once per frame
    void Update()
    {


        if (run)
        {
            slider.value = minutesLeft * 60 + secondsLeft;
            // Tested with values from the previous frame, so completion comes one frame after the
            // display shows zero; a timer set to zero completes on the first frame.
            if (secondsLeft == 0 && minutesLeft == 0)
            {
                CompleteBuild();
                run = false;
                return;
            }
            // Rounds up and clamps at zero: 61.2 s left shows 1 min 2 s.
            int left = Math.Max(0, (int)Math.Ceiling((timer - DateTime.Now).TotalSeconds));
            minutesLeft = left / 60;
            secondsLeft = left % 60;
            counter.text = langdata[17] + minutesLeft + langdata[20] + secondsLeft + langdata[21];
        }
    }
    private void CompleteBuild()
    {
        Process.sql.NonQuery("UPDATE lvl SET saUSoMod='0'");
        switch (building)
        {
            case "kinezis":
                UnityEngine.Debug.Log("Nahooy poshla ahueli, stroyka ?" + building);
                break;
            case "festrelic1":
                //-kin[lvl]
                temp = sql.Query("select clvl from kinezis", 1);
                // Lowers clvl by one and reads it back; any new level from 1 to 7 sets f1av to 0,
                // and other values change nothing.
                Process.sql.NonQuery("UPDATE kinezis SET clvl=clvl-1");
                temp = sql.Query("select clvl from kinezis", 1);
                Debug.Log("New lvl" + temp[0]);
                switch (int.Parse(temp[0]))
                {
                    case 1://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 2://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 3://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 4://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 5://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 6://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    case 7://win
                        Process.sql.NonQuery("UPDATE festrelic SET f1av='0'");
                        break;
                    default:
                        break;
                }
                break;
            case "kallic-gar":
                break;
            default:
                UnityEngine.Debug.Log("Строим " + building);
                locale.buildnow.text = "";
                break;
        }
        // Deactivating the object ends the countdown for every building case.
        gameObject.SetActive(false);
    }
    public void SkipBuild()
    {
        // Cleared first so Update cannot run CompleteBuild a second time.
        run = false;
        CompleteBuild();
    }
}
