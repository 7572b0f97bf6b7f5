/*
 * Checks the costume inventory window and its idol picker against a prefs state built by State:
 * which items the grid lists for the group's gender and the chosen tab, where rows fall, how
 * new-item flags and the main badge clear, and how equipping moves stat bonuses between idols.
 * Wearing edits that state so an idol starts out already wearing a hair with its bonus counted in.
 * Equip drives the window through three taps, item then idol card then OK, and Stats reads the
 * result back as a cool,cute,pretty,sexy string. The last test reaches the same window, as
 * proINVENTORY, inside the producing flow and checks that equipping also moves that flow's concept
 * scores.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The costume inventory (Inventory.cs, Inventory_member.cs and the item scripts).
public class InventoryTests
{
    /// <summary>
    /// Picker slots 0, 1 and 2 follow this order (Idol_obj/0/3, /1/5, /2/7); the numbers also end
    /// pref keys such as Char_N_5_cool.
    /// </summary>
    static readonly string[] Idols = { "3", "5", "7" };

    // a female group of three idols (cool/cute/pretty/sexy 10 each, basic look) owning four female hairs
    // (1, 2 cool; 3 cute), a male hair (4), two female outfits (1 cool, 2 pretty), special hair 0 and special outfit 1
    static List<(string, object)> State()
    {
        // lang_int "1" selects text column "1", which the same-item notice test reads; group 0 is
        // female, so hair 4, the male one, never appears in the grid.
        var p = new List<(string, object)>
        {
            ("lang_int", "1"), ("Tutorial_N", 1), ("notice_int_8", 1),
            ("NowGroup_N", 0), ("NumOfGroups", 1), ("NumofIdols_0", 3), ("Group_Gender_0", "f"),
            ("NumOfHair", 4), ("NumOfClo", 2), ("NumOfSHair", 1), ("NumOfSClo", 1),
            ("MySHair_0", 0), ("MySClo_0", 1),
        };
        // Every idol starts with 1500 fans, 10 in each stat, a basic look th_ or tc_ plus its
        // number, and empty special hair and outfit ids.
        for (int i = 0; i < Idols.Length; i++)
        {
            string n = Idols[i];
            p.Add(("Idol_Member_Numbers_0_" + i, n));
            p.Add(("Char_N_" + n + "_fan", "1500"));
            foreach (string s in new[] { "cool", "cute", "pretty", "sexy" }) p.Add(("Char_N_" + n + "_" + s, "10"));
            p.Add(("IdolHair" + n, "th_" + n));
            p.Add(("IdolClo" + n, "tc_" + n));
            p.Add(("IdolSpHair" + n, ""));
            p.Add(("IdolSpClo" + n, ""));
        }
        string[] hairs = { "fh_co_0", "fh_co_1", "fh_ct_2", "mh_co_3" };
        for (int k = 1; k <= 4; k++)
        {
            p.Add(("MyHair_" + (k - 1), k));
            // Hair k gets stats cool k, cute 2, pretty 3 and sexy 4, so hair 1 is 1,2,3,4 and hair
            // 2 is 2,2,3,4.
            Item(p, "Hair_N_" + k, "_HairID", hairs[k - 1], k, 2, 3, 4);
        }
        p.Add(("MyClo_0", 1));
        p.Add(("MyClo_1", 2));
        // Outfit 1 is 5,0,0,1 and outfit 2 is 0,0,6,0; special hair 0 is 7 in each stat, and
        // special outfit 1 is 1,20,1,1, which the special outfit test adds to the 10s.
        Item(p, "Clo_N_1", "_CloID", "fc_co_0", 5, 0, 0, 1);
        Item(p, "Clo_N_2", "_CloID", "fc_p_1", 0, 0, 6, 0);
        Item(p, "SHair_N_0", "_HairID", "Sh_co_0", 7, 7, 7, 7);
        Item(p, "SClo_N_1", "_CloID", "Sc_ct_1", 1, 20, 1, 1);
        return p;
    }

    /// <summary>
    /// Writes an item's id under key plus idKey and its four stats as strings, e.g. Clo_N_1_CloID =
    /// fc_co_0 and Clo_N_1_cool = "5".
    /// </summary>
    static void Item(List<(string, object)> p, string key, string idKey, string id, int cool, int cute, int pretty, int sexy)
    {
        p.Add((key + idKey, id));
        p.Add((key + "_cool", cool.ToString()));
        p.Add((key + "_cute", cute.ToString()));
        p.Add((key + "_pretty", pretty.ToString()));
        p.Add((key + "_sexy", sexy.ToString()));
    }

    // idol n wears hair k (its stats already counted in the idol's)
    static void Wearing(List<(string, object)> p, string n, int k, string id, int cool, int cute, int pretty, int sexy)
    {
        // && binds tighter than ||, so this drops IdolHair n and every Char_N_n_ key except _fan;
        // the new values are then added once each, and the fan count from State stays.
        p.RemoveAll(x => x.Item1 == "IdolHair" + n || x.Item1.StartsWith("Char_N_" + n + "_") && !x.Item1.EndsWith("_fan"));
        p.Add(("IdolHair" + n, id));
        p.Add(("NewHair" + n, id));
        p.Add(("IdolHair_Number" + n, k.ToString()));
        // Stats already include the hair's bonus: with hair 1 (1,2,3,4) idol 5 starts at
        // 11,12,13,14, and taking it off must bring it back to 10s.
        p.Add(("Char_N_" + n + "_cool", (10 + cool).ToString()));
        p.Add(("Char_N_" + n + "_cute", (10 + cute).ToString()));
        p.Add(("Char_N_" + n + "_pretty", (10 + pretty).ToString()));
        p.Add(("Char_N_" + n + "_sexy", (10 + sexy).ToString()));
    }

    static string Stats(string n)
    {
        // Joins the stats cool first, e.g. "10,10,10,10" for an idol with no bonus.
        return string.Join(",", new[] { "cool", "cute", "pretty", "sexy" }.Select(s => PlayerPrefs.GetString("Char_N_" + n + "_" + s)));
    }

    static string[] Grid(string window = "INVENTORY(Clone)")
    {
        // Child names in order, shaped prefix/grid position/item number, e.g. MyHair/1/2 for the
        // second item shown, hair 2.
        return GameObject.Find(window).GetComponent<Inventory>().Parent.transform.Cast<Transform>().Select(t => t.name).ToArray();
    }

    static Inventory Window()
    {
        return GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>();
    }

    static bool Badge()
    {
        // Reads the main panel's inventory badge; the tab test expects it off once both new flags
        // it seeds are cleared.
        return GameObject.Find("Main_panel").GetComponent<Main_controll>().InvenNotice.activeSelf;
    }

    static Inventory_member Card(int slot, string window = "INVENTORY(Clone)")
    {
        // slot is a child index in the picker, so under State slot 0 is idol 3, slot 1 idol 5 and
        // slot 2 idol 7.
        return GameObject.Find(window).GetComponent<Inventory>().SelectParent.transform.GetChild(slot).GetComponent<Inventory_member>();
    }

    static GameObject GridItem(string name)
    {
        // First throws when no grid child has that name, so a missing item fails the test at this
        // lookup.
        return Window().Parent.transform.Cast<Transform>().First(t => t.name == name).gameObject;
    }

    // choose an item in the grid, an idol card in the picker, OK
    static void Equip(string item, int slot, string window = "INVENTORY(Clone)")
    {
        // The card's name is looked up through Card before its tap because tap takes a path;
        // window lets the same steps run on proINVENTORY in the producing flow.
        TestGame.Run("tap " + window + "/Parent/" + item + " SelectItem");
        TestGame.Run("tap " + window + "/Inven_SelectIdol_Panel/SelectParent/" + Card(slot, window).name + " SelectIdol");
        TestGame.Run("tap " + window + " OKBtn");
    }

    [Fact]
    public void OpenShowsTheGroupsGenderCoolItemsCountsAndBadges()
    {
        var p = State();
        p.Add(("NewHair_Cute_f", 1));
        p.Add(("InvenNotice_f", 1));
        TestGame.Start(p.ToArray());
        // The badge is already on before the window opens, from the seeded InvenNotice_f.
        Assert.True(Badge());

        TestGame.Run("open Prefab/INVENTORY");

        // The grid opens on cool hair: hairs 1 and 2, with cute hair 3 and male hair 4 left out;
        // the counts are 2 cool and 1 cute, 3 female hairs in all and 2 outfits.
        Assert.Equal(new[] { "MyHair/0/1", "MyHair/1/2" }, Grid());
        Assert.Equal("2", TestGame.TextOf("INVENTORY(Clone)/NumofType[0]"));
        Assert.Equal("1", TestGame.TextOf("INVENTORY(Clone)/NumofType[1]"));
        Assert.Equal("3", TestGame.TextOf("INVENTORY(Clone)/Hair_Text"));
        Assert.Equal("2", TestGame.TextOf("INVENTORY(Clone)/Clo_Text"));
        Assert.True(Window().Cute_New.activeSelf);
        Assert.True(Window().Hair_New.activeSelf);
        Assert.Equal(new[] { "Idol_obj/0/3", "Idol_obj/1/5", "Idol_obj/2/7" },
            Window().SelectParent.transform.Cast<Transform>().Select(t => t.name).ToArray());
        // The picker stays hidden until an item is chosen; the screen dump lists the grid item by
        // name.
        Assert.False(Window().Inven_SelectIdol_Panel.activeSelf);
        Assert.Contains("MyHair/0/1", TestGame.Run("screen INVENTORY(Clone)"));
    }

    [Fact]
    public void ItemsPastTheNinthRowGoOnDownTheGrid()
    {
        var p = State();
        p.RemoveAll(x => x.Item1 == "NumOfHair");
        p.Add(("NumOfHair", 44));
        // Hairs 5 to 44 are all female and cool, so with hairs 1 and 2 the cool grid holds 42
        // items.
        for (int k = 5; k <= 44; k++)
        {
            p.Add(("MyHair_" + (k - 1), k));
            Item(p, "Hair_N_" + k, "_HairID", "fh_co_" + k, 1, 1, 1, 1);
        }
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/INVENTORY");

        // 11 row heights from -200 down in steps of 422 fit 42 items only at 4 per row, since 42 /
        // 4 rounds up to 11; Distinct keeps first-seen order, so rows must also come top to bottom
        // in child order.
        float[] rows = Window().Parent.transform.Cast<Transform>().Select(t => t.localPosition.y).Distinct().ToArray();
        Assert.Equal(Enumerable.Range(0, 11).Select(r => -200f - 422f * r).ToArray(), rows);
    }

    [Fact]
    public void TypeFilterAndTabsRebuildTheGridAndClearThatNewFlag()
    {
        var p = State();
        p.Add(("NewHair_Cute_f", 1));
        p.Add(("InvenNotice_f", 1));
        p.Add(("NewSpClo", 1));
        p.Add(("S_InvenNotice", 1));
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/INVENTORY");

        // The Cute tab shows hair 3 alone, clears NewHair_Cute_f and InvenNotice_f, and hides
        // Cute_New.
        TestGame.Run("tap INVENTORY(Clone) CuteBtn");
        Assert.Equal(new[] { "MyHair/0/3" }, Grid());
        Assert.Equal(0, PlayerPrefs.GetInt("NewHair_Cute_f"));
        Assert.Equal(0, PlayerPrefs.GetInt("InvenNotice_f"));
        Assert.False(Window().Cute_New.activeSelf);

        TestGame.Run("tap INVENTORY(Clone) CloBtn");
        Assert.Equal(new[] { "MyClo/0/1" }, Grid());
        TestGame.Run("tap INVENTORY(Clone) PrettyBtn");
        Assert.Equal(new[] { "MyClo/0/2" }, Grid());

        // Sp_NewClo stays lit on the special hair tab and clears only when the special clothing
        // tab opens, which also zeroes NewSpClo and S_InvenNotice; with both flags gone the main
        // badge is off.
        TestGame.Run("tap INVENTORY(Clone) SpecialBtn");
        Assert.Equal(new[] { "SpHair/0/0" }, Grid());
        Assert.True(Window().Sp_NewClo.activeSelf);
        TestGame.Run("tap INVENTORY(Clone) Special_Clo_Btn");
        Assert.Equal(new[] { "SpClo/0/1" }, Grid());
        Assert.Equal(0, PlayerPrefs.GetInt("NewSpClo"));
        Assert.False(Window().Sp_NewClo.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("S_InvenNotice"));
        Assert.False(Badge());
    }

    [Fact]
    public void MovingAnItemTakesItsStatsOffTheOldWearerAndTheNewWearersOldItemOff()
    {
        var p = State();
        // Idol 5 wears hair 1 (11,12,13,14) and idol 3 wears hair 2 (12,12,13,14).
        Wearing(p, "5", 1, "fh_co_0", 1, 2, 3, 4);
        Wearing(p, "3", 2, "fh_co_1", 2, 2, 3, 4);
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/INVENTORY");
        TestGame.Run("tap INVENTORY(Clone)/Parent/MyHair/0/1 SelectItem");
        Assert.Contains("Name_t \"T3\"", TestGame.Run("screen INVENTORY(Clone)/Inven_SelectIdol_Panel"));   // the template's stage name

        Equip("MyHair/0/1", 0);

        // Giving hair 1 to idol 3 removes hair 2's bonus and adds hair 1's (10 + 1 to 10 + 4);
        // idol 5 goes back to 10s, basic hair th_5 and an empty hair number, and hair 2's Check
        // mark goes off.
        Assert.Equal("11,12,13,14", Stats("3"));
        Assert.Equal("1", PlayerPrefs.GetString("IdolHair_Number3"));
        Assert.Equal("10,10,10,10", Stats("5"));
        Assert.Equal("th_5", PlayerPrefs.GetString("IdolHair5"));
        Assert.Equal("", PlayerPrefs.GetString("IdolHair_Number5"));
        Assert.False(GridItem("MyHair/1/2").GetComponent<MyHair>().Check.activeSelf);
    }

    [Fact]
    public void SameItemOnTheSameIdolShowsTheNoticeForOneSecond()
    {
        var p = State();
        Wearing(p, "5", 1, "fh_co_0", 1, 2, 3, 4);
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/INVENTORY");

        Equip("MyHair/0/1", 1);

        // Hair 1 on idol 5 again: the notice shows row 806 in column "1", the picker stays open,
        // and stats and hair number are unchanged.
        Assert.Equal((string)text_controll.data[806]["1"], TestGame.TextOf("INVENTORY(Clone)/Notice_t"));
        Assert.True(Window().Inven_SelectIdol_Panel.activeSelf);
        Assert.Equal("11,12,13,14", Stats("5"));
        Assert.Equal("1", PlayerPrefs.GetString("IdolHair_Number5"));
        // After one second of game time Notice_t is removed.
        TestGame.Run("wait 1");
        Assert.Null(GameObject.Find("INVENTORY(Clone)/Notice_t"));
    }

    [Fact]
    public void SpecialOutfitMovesBetweenIdolsWithItsStats()
    {
        TestGame.Start(State().ToArray());
        TestGame.Run("open Prefab/INVENTORY");
        TestGame.Run("tap INVENTORY(Clone) SpecialBtn");
        TestGame.Run("tap INVENTORY(Clone) Special_Clo_Btn");

        Equip("SpClo/0/1", 2);
        // Special outfit 1 adds 1,20,1,1, so idol 7 goes from 10s to 11,30,11,11; moving it to
        // idol 3 gives idol 3 the same values and returns idol 7 to 10s with an empty special
        // outfit id.
        Assert.Equal("11,30,11,11", Stats("7"));
        Assert.Equal("Sc_ct_1", PlayerPrefs.GetString("IdolSpClo7"));

        Equip("SpClo/0/1", 0);
        Assert.Equal("11,30,11,11", Stats("3"));
        Assert.Equal("10,10,10,10", Stats("7"));
        Assert.Equal("", PlayerPrefs.GetString("IdolSpClo7"));
    }

    [Fact]
    public void OkWithNoCardTakesTheItemOff()
    {
        var p = State();
        Wearing(p, "5", 1, "fh_co_0", 1, 2, 3, 4);
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/INVENTORY");

        TestGame.Run("tap INVENTORY(Clone)/Parent/MyHair/0/1 SelectItem");
        TestGame.Run("tap INVENTORY(Clone) OKBtn");

        // OK with an item chosen but no idol card takes it off its wearer: idol 5 is back to 10s
        // with basic hair th_5.
        Assert.Equal("10,10,10,10", Stats("5"));
        Assert.Equal("th_5", PlayerPrefs.GetString("IdolHair5"));
    }

    [Fact]
    public void EquipWhileProducingMovesTheScoresAndArrows()
    {
        var p = State();
        p.Add(("living_text", "900000000"));
        TestGame.Start(p.ToArray());
        TestGame.Run("open Prefab/PRODUCING");
        Assert.Null(GameObject.Find("proINVENTORY"));   // shown from step 4, where its idol picker is set up
        foreach (string step in new[] { "PRODUCING(Clone) btn_concept_PRETTY", "PRODUCING(Clone) open_topic", "topic_pick(Clone) btn_topic 0",
            "PRODUCING(Clone) open_title", "album_title(Clone) btn_ok", "PRODUCING(Clone) btn_next1_controll",
            "PRODUCING(Clone)/panel_step2/VocalT_Parent/VocalT Select", "PRODUCING(Clone)/panel_step2/DanceT_Parent/DanceT Select",
            "PRODUCING(Clone) btn_next2_controll", "PRODUCING(Clone)/panel_step3/LyricT_Parent/LyricT Select",
            "PRODUCING(Clone)/panel_step3/CompT_Parent/CompT Select", "PRODUCING(Clone) btn_next3_controll" })
        {
            // The title is typed into the album title input before its btn_ok is tapped.
            if (step.StartsWith("album_title")) TestGame.Run("type album_title(Clone)/title_input Hello");
            TestGame.Run("tap " + step);
        }
        TestGame.Run("tap PRODU_CONCEPT(Clone) btn_okey");
        // 30 matches the three idols' cool of 10 each, summed.
        Assert.Equal(30, Producing_controll.COOL_Sco);

        Equip("MyHair/0/1", 1, "proINVENTORY");

        Assert.Equal("11,12,13,14", Stats("5"));
        // Hair 1 on idol 5 adds 1 cool and 4 sexy, so the concept scores go from 30 to 31 and from
        // 30 to 34, and the COOL text follows.
        Assert.Equal(31, Producing_controll.COOL_Sco);
        Assert.Equal(34, Producing_controll.SEXY_Sco);
        Assert.Equal("31", TestGame.TextOf("PRODUCING(Clone)/COOL_Sco_text"));
        // Only the arrows at y 703 are taken; their x positions are pinned after the equip.
        var conceptArrows = GameObject.Find("Main_panel").transform.Cast<Transform>().Where(t => t.name.StartsWith("arrow_") && t.localPosition.y == 703f);
        Assert.Equal(new[] { "arrow_0 -504", "arrow_0 -46", "arrow_0 413", "arrow_0 884" },
            conceptArrows.Select(t => t.name + " " + t.localPosition.x).ToArray());
    }
}
