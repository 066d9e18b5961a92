/*
 * Fills the guns dropdown from the account's comma-separated gun and level lists, shows upgrade
 * costs for a gun level, and starts an upgrade request through the SQL component. Start loads the
 * list once. Each dropdown entry at index i is mirrored by gnames[i] and glvls[i], so the selected
 * index can later recover the raw name and level. LoadGuns puts the first gun into sql.gunn and
 * sql.gunl and fills the cost labels through LoadGunsAttr. UpgradeGun then reads those labels back
 * as the wood and stone cost, while Update keeps the two resource captions in the current
 * language.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GunsMenu : MonoBehaviour
{
    public SQL sql;
    public Image gunpic1;
    public Image gunpic2;
    public Text lvl1;
    public Text range1;
    public Text rate1;
    public Text clip1;
    public Text damage1;
    public Text lvl2;
    public Text range2;
    public Text rate2;
    public Text clip2;
    public Text damage2;
    public Text wood;
    public Text metal;
    public Text woodcount;
    public Text metalcount;
    public Dropdown gunsdrop;
    public Canvas gunscanvas;
    public Button upgradegun;
    public GameObject gunsslider;
    public Translate3 locale;
    /// <summary>
    /// These arrays run parallel to the dropdown options: gnames[i] and glvls[i] are the name and
    /// level text behind option i.
    /// </summary>
    private string[] gnames;
    private string[] glvls;
    private string[] langdata;

    private void Start()
    {
        LoadGuns();
    }

    private void Update()
    {
        // The language data is re-read every frame, so a language switch shows without reloading;
        // langdata needs at least 12 entries because indices 10 and 11 are read.
        langdata = locale.langdata;

        wood.text = langdata[10];
        metal.text = langdata[11];
    }

    public void LoadGuns()
    {
        if (sql.isLoggedIn)
        {
            // Both account values are comma-separated and matched by position, so the n-th level
            // in gunsquality belongs to the n-th gun in cfgs; a level list shorter than the gun
            // list makes lvls[i] throw.
            var cfgs = sql.sqlc.LoadAccData("cfgs") as string;
            var guns = cfgs.Split(',');
            var gunsquality = sql.sqlc.LoadAccData("gunsquality") as string;
            var lvls = gunsquality.Split(',');

            // A first entry of the literal text "null" means no guns are stored, and the else
            // branch then offers three AC-19 entries at level 0.
            if (guns[0] != "null")
            {
                gunsdrop.ClearOptions();
                gnames = new string[guns.Length];
                glvls = new string[guns.Length];
                for (int i = 0; i < guns.Length; i++)
                {
                    // Each label reads like "Raptor Carbine | 2", while the name and level are
                    // also kept separately in gnames and glvls.
                    gunsdrop.options.Add(new Dropdown.OptionData { text = guns[i] + " | " + lvls[i] });
                    // Only these two names get their own sprite under Resources/Guns, and every
                    // other name falls back to the AC-19 sprite. The caption image is overwritten
                    // on each pass, so it ends up showing the last gun's sprite.
                    if (guns[i] == "Raptor Carbine" || guns[i] == "Pisces Carbine")
                    {
                        gunsdrop.captionImage.sprite = Resources.Load<Sprite>("Guns/" + guns[i]);
                        gnames[i] = guns[i];
                        gunsdrop.options[i].image = Resources.Load<Sprite>("Guns/" + guns[i]);
                        glvls[i] = lvls[i];
                    }
                    else
                    {
                        gunsdrop.captionImage.sprite = Resources.Load<Sprite>("Guns/AC-19");
                        gnames[i] = guns[i];
                        gunsdrop.options[i].image = Resources.Load<Sprite>("Guns/AC-19");
                        glvls[i] = lvls[i];
                    }
                }

                gunsdrop.onValueChanged.AddListener(delegate
                {
                    DropdownValueChanged(gunsdrop);
                });
            }
            else
            {
                gunsdrop.ClearOptions();
                gunsdrop.options.Add(new Dropdown.OptionData { text = "AC-19 | 0" });
                gunsdrop.options.Add(new Dropdown.OptionData { text = "AC-19 | 0" });
                gunsdrop.options.Add(new Dropdown.OptionData { text = "AC-19 | 0" });
                gunsdrop.captionImage.sprite = Resources.Load<Sprite>("Guns/AC-19");
                gnames = new string[3];
                gnames[0] = "AC-19";
                gnames[1] = "AC-19";
                gnames[2] = "AC-19";
                gunsdrop.options[0].image = Resources.Load<Sprite>("Guns/AC-19");
                gunsdrop.options[1].image = Resources.Load<Sprite>("Guns/AC-19");
                gunsdrop.options[2].image = Resources.Load<Sprite>("Guns/AC-19");
                glvls = new string[3];
                glvls[0] = "0";
                glvls[1] = "0";
                glvls[2] = "0";
                gunsdrop.onValueChanged.AddListener(delegate
                {
                    DropdownValueChanged(gunsdrop);
                });
            }

            // The first gun is selected by default. Whatever sql.gunn and sql.gunl hold after
            // CheckGun is passed to LoadGunsAttr below, where int.Parse throws if sql.gunl is not
            // a whole number.
            sql.gunn = gnames[0];
            sql.gunl = glvls[0];
            sql.CheckGun();

            for (int i = 1; i < 3; i++)
            {
                // gunpic1 shows the Raptor Carbine sprite if the inventory contains that name and
                // AC-19 otherwise; gunpic2 below does the same for Pisces Carbine.
                if (sql.guninventory.Contains("Raptor Carbine"))
                {
                    gunpic1.sprite = Resources.Load<Sprite>("Guns/Raptor Carbine");
                    break;
                }
                else
                {
                    gunpic1.sprite = Resources.Load<Sprite>("Guns/AC-19");
                }
            }

            for (int i = 1; i < 3; i++)
            {
                if (sql.guninventory.Contains("Pisces Carbine"))
                {
                    gunpic2.sprite = Resources.Load<Sprite>("Guns/Pisces Carbine");
                    break;
                }
                else
                {
                    gunpic2.sprite = Resources.Load<Sprite>("Guns/AC-19");
                }
            }

            LoadGunsAttr(sql.gunn, int.Parse(sql.gunl));
        }
    }

    /// <summary>
    /// Only levels 0 to 6 match a case, and any other level changes nothing. For levels 1 to 6,
    /// woodcount and metalcount receive the cost of the next upgrade (level 3 shows 5400 wood and
    /// 7800 metal) and lvl1 shows the level. Level 0 turns the cost labels on but does not write
    /// woodcount or metalcount, so they keep their previous text.
    /// </summary>
    public void LoadGunsAttr(string gunname, int gunlvl)
    {
        if (sql.isLoggedIn)
        {
            // Each pair holds the stats at this level and at the next. Reload drops by 0.02, range
            // rises by 0.3 and dps rises by 2 per level, so level 2 gives 0.26, 5.6, 29 and 0.24,
            // 5.9, 31.
            float reload1;
            float range1;
            float dps1;
            float reload2;
            float range2;
            float dps2;

            switch (gunlvl)
            {
                case 0:
                    wood.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    metalcount.gameObject.SetActive(true);
                    lvl1.text = "0";
                    reload1 = 0.3f;
                    reload2 = (reload1 - 0.02f);
                    range1 = 5f;
                    range2 = (range1 + 0.3f);
                    dps1 = 25f;
                    dps2 = (dps1 + 2f);
                    break;
                case 1:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "3600";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "960";
                    lvl1.text = "1";
                    reload1 = 0.28f;
                    reload2 = 0.26f;
                    range1 = 5.3f;
                    range2 = (range1 + 0.3f);
                    dps1 = 27f;
                    dps2 = (dps1 + 2f);
                    break;
                case 2:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "4500";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "3600";
                    lvl1.text = "2";
                    reload1 = 0.26f;
                    reload2 = 0.24f;
                    range1 = 5.6f;
                    range2 = (range1 + 0.3f);
                    dps1 = 29f;
                    dps2 = (dps1 + 2f);
                    break;
                case 3:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "5400";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "7800";
                    lvl1.text = "3";
                    reload1 = 0.24f;
                    reload2 = 0.22f;
                    range1 = 5.9f;
                    range2 = (range1 + 0.3f);
                    dps1 = 31f;
                    dps2 = (dps1 + 2f);
                    break;
                case 4:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "6500";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "9200";
                    lvl1.text = "4";
                    reload1 = 0.22f;
                    reload2 = 0.2f;
                    range1 = 6.2f;
                    range2 = (range1 + 0.3f);
                    dps1 = 33f;
                    dps2 = (dps1 + 2f);
                    break;
                case 5:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "7500";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "10000";
                    lvl1.text = "5";
                    reload1 = 0.2f;
                    reload2 = 0.18f;
                    range1 = 6.5f;
                    range2 = (range1 + 0.3f);
                    dps1 = 35f;
                    dps2 = (dps1 + 2f);
                    break;
                case 6:
                    wood.gameObject.SetActive(true);
                    metal.gameObject.SetActive(true);
                    woodcount.gameObject.SetActive(true);
                    woodcount.text = "9000";
                    metalcount.gameObject.SetActive(true);
                    metalcount.text = "12700";
                    lvl1.text = "6";
                    reload1 = 0.18f;
                    // Level 6 has no next level: the second reload and dps are 0, while the second
                    // range is still 7.1.
                    reload2 = 0;
                    range1 = 6.8f;
                    range2 = 7.1f;
                    dps1 = 37f;
                    dps2 = 0;
                    break;
            }
        }
    }

    public void ChangeGun()
    {
        gunsscript.changegun(gunpic1);
    }

    /// <summary>
    /// This expects LoadGunsAttr to have filled woodcount and metalcount for the selected gun,
    /// because their texts are parsed as the wood and stone cost; int.Parse throws on an empty or
    /// non-numeric label.
    /// </summary>
    public void UpgradeGun()
    {
        if (sql.isLoggedIn)
        {
            // The button is disabled and the progress slider reset to 0 before the request goes
            // out.
            upgradegun.interactable = false;
            gunsslider.GetComponent<Slider>().value = 0f;
            // gunsdrop.value is the selected option index, which maps straight into the parallel
            // gnames and glvls arrays.
            sql.gunn = gnames[gunsdrop.value];
            sql.gunl = glvls[gunsdrop.value];
            sql.CheckGun();
            sql.needWood = int.Parse(woodcount.text);
            sql.needStone = int.Parse(metalcount.text);
            // needWood and needStone must be set before CheckGunCost runs; GunsTimer.StartTimer
            // later deducts these same amounts.
            sql.CheckGunCost();
        }
    }
}
