/*
 * Runs a 45-minute gun upgrade countdown, charging resources when it starts and raising the gun's
 * level when it ends or is skipped. StartTimer deducts 100 bank plus the wood and stone costs
 * stored on sql, saves the new totals and sets the shared gunsscript.time flag. While that flag is
 * set, Update counts down each frame, refreshes the label and slider, and calls GunUpgrade, which
 * finishes the upgrade at 00:00. SkipGunUpgrade ends the upgrade early at a higher price.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GunsTimer : MonoBehaviour
{
    public int minutesTimer;
    public int secondsTimer;
    public Text counter;
    public Slider slider;
    public string gunname;
    public string gunlvl;
    public SQL sql;
    public Translate3 locale;
    /// <summary>
    /// The remaining time is stored as an offset from DateTime.MinValue, so while it is under an
    /// hour its Minute and Second parts read directly as the time left.
    /// </summary>
    private DateTime timer;
    private int minutesLeft;
    private int secondsLeft;
    private string[] langdata;
    public bool run;

    private void Start()
    {
        
    }

    private void Update()
    {
        langdata = locale.langdata;

        if (gunsscript.time == true)
        {
            // Subtracts the frame time but never more than the time left, which keeps the value
            // from going below DateTime.MinValue and throwing. For example, 45:00 minus 1.5 s
            // gives 44:58.5, shown as 44:58.
            timer = timer.AddSeconds(-Math.Min(Time.deltaTime, (timer - DateTime.MinValue).TotalSeconds));
            minutesLeft = timer.Minute;
            secondsLeft = timer.Second;
            counter.text = minutesLeft.ToString("00") + ":" + secondsLeft.ToString("00");
            // The slider grows by elapsed seconds, so a full 45-minute run adds 2700 to its value.
            slider.value += Time.deltaTime;

            GunUpgrade();
        }
    }

    public void StartTimer()
    {
        if (sql.isLoggedIn)
        {
            int textbank = int.Parse(sql.bank.text);
            int textwood = int.Parse(sql.wood.text);
            int textstone = int.Parse(sql.stone.text);
            int woodcost = sql.needWood;
            int stonecost = sql.needStone;

            // All four conditions must hold at once: at least 100 bank, enough wood and stone for
            // the costs GunsMenu.UpgradeGun stored, and no upgrade already running. int.Parse
            // above throws if a resource label is not a whole number.
            if (textbank >= 100 && textwood >= woodcost && textstone >= stonecost && gunsscript.time == false)
            {
                textbank -= 100;
                textwood -= woodcost;
                textstone -= stonecost;
                sql.bank.text = textbank.ToString();
                sql.wood.text = textwood.ToString();
                sql.stone.text = textstone.ToString();
                sql.sqlc.SaveAccData("bank", textbank);
                sql.sqlc.SaveAccData("wood", textwood);
                sql.sqlc.SaveAccData("stone", textstone);
                // Starting at MinValue plus 45 minutes makes the countdown reach exactly 00:00
                // once the clamp stops it at MinValue.
                timer = DateTime.MinValue.AddMinutes(45);
                gunsscript.time = true;

                sql.sqlc.LoadAccData("resources", success => {
                    if (success)
                    {
                        sql.resources = (string)sql.sqlc.LoadAccData("resources");
                    }
                });

                sql.sqlc.LoadAccData("guntime", success => {
                    if (success)
                    {
                        sql.guntime = (string)sql.sqlc.LoadAccData("guntime");
                    }
                });
            }
        }
    }

    private void GunUpgrade()
    {
        if (sql.isLoggedIn)
        {
            // Both parts reach 0 once the clamp has brought the timer to MinValue, and clearing
            // the flag right after makes this branch run once per upgrade.
            if (minutesLeft == 0 && secondsLeft == 0 && gunsscript.time == true)
            {
                int glog = int.Parse(sql.gunlog.text);
                glog += 1;
                sql.gunlog.text = glog.ToString();

                gunsscript.time = false;
                sql.sqlc.SaveAccData("guntime", "null");
                // The next level is the current one plus one, written as text, so gunl "2" becomes
                // "3".
                sql.SetGun(sql.gunn, (int.Parse(sql.gunl) + 1).ToString());
            }
        }
    }

    public void SkipGunUpgrade()
    {
        if (sql.isLoggedIn)
        {
            sql.sqlc.LoadAccData("bank", success => {
                if (success)
                {
                    sql.bank.text = (string)sql.sqlc.LoadAccData("bank");
                }
            });

            sql.sqlc.LoadAccData("wood", success => {
                if (success)
                {
                    sql.wood.text = (string)sql.sqlc.LoadAccData("wood");
                }
            });

            sql.sqlc.LoadAccData("stone", success => {
                if (success)
                {
                    sql.stone.text = (string)sql.sqlc.LoadAccData("stone");
                }
            });

            sql.sqlc.LoadAccData("resources", success => {
                if (success)
                {
                    sql.resources = (string)sql.sqlc.LoadAccData("resources");
                }
            });

            sql.sqlc.LoadAccData("guntime", success => {
                if (success)
                {
                    sql.guntime = (string)sql.sqlc.LoadAccData("guntime");
                }
            });

            int textbank = int.Parse(sql.bank.text);
            int textwood = int.Parse(sql.wood.text);
            int textstone = int.Parse(sql.stone.text);
            int textresources = int.Parse(sql.resources);
            int woodcost = sql.needWood;
            int stonecost = sql.needStone;
            int resourcescost = sql.needReso;

            // Skipping costs 1000 bank plus the wood, stone and resource costs on sql. It also
            // needs a stored guntime other than "null", the value that GunUpgrade and this method
            // write when an upgrade finishes.
            if (textbank >= 1000 && textwood >= woodcost && textstone >= stonecost && textresources >= resourcescost && sql.guntime != "null")
            {
                int glog = int.Parse(sql.gunlog.text);
                glog += 1;
                sql.gunlog.text = glog.ToString();

                textbank -= 1000;
                textwood -= woodcost;
                textstone -= stonecost;
                textresources -= resourcescost;
                sql.bank.text = textbank.ToString();
                sql.sqlc.SaveAccData("bank", textbank);
                sql.wood.text = textwood.ToString();
                sql.sqlc.SaveAccData("wood", textwood);
                sql.stone.text = textstone.ToString();
                sql.sqlc.SaveAccData("stone", textstone);
                sql.resources = textresources.ToString();
                sql.sqlc.SaveAccData("resources", textresources);

                // Clears the countdown flag so Update stops counting, then applies the level-up
                // the same way GunUpgrade does.
                gunsscript.time = false;
                sql.sqlc.SaveAccData("guntime", "null");
                sql.SetGun(sql.gunn, (int.Parse(sql.gunl) + 1).ToString());
            }
        }
    }
}
