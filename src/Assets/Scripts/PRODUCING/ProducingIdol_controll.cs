/*
 * Prepares the producing window. Awake clears every teacher, topic and title selection, then
 * SetMembers reads the current group's members from PlayerPrefs. For each member it adds the four
 * field stats to member_sco and the concept stats to Producing_controll, then places a portrait.
 * SetScores rebuilds the field scores, teacher counts, portrait lists and budget from member_sco
 * plus the selected coach and idol teacher. TeacherChanged calls it and then redraws. Index 0 to 3
 * always means vocal, dance, lyric and composition across the parallel arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Feeds the producing window: the album's idols (the current group), their summed scores,
// the teacher lists of steps 2-3 (hired coach + idol teacher per field), the budget and the fans.
public class ProducingIdol_controll : MonoBehaviour
{
	public static int NumofProduce;
	/// <summary>
	/// Awake sets this to true; nothing here sets it back.
	/// </summary>
	public static bool OpenProduce;

	public GameObject _Inventroy;
	public GameObject Idol_Parent;
	/// <summary>
	/// Idol numbers are kept as strings, the form PlayerPrefs stores them in.
	/// </summary>
	public string[] ProduceIdolNumbers;

	public Text fan_text;
	public long TotalFan;

	// per field (Producing_controll.Idol_T_major_N): vocal, dance, lyric, comp
	static readonly string[] T_name = { "VocalT", "DanceT", "LyricT", "CompT" };
	/// <summary>
	/// Vocal and dance teachers go into panel_step2; lyric and composition teachers go into
	/// panel_step3.
	/// </summary>
	static readonly string[] T_panel = { "panel_step2", "panel_step2", "panel_step3", "panel_step3" };
	/// <summary>
	/// These prefixes match training_controll's kinds, so CoachLv reads the same
	/// "&lt;kind&gt;_T_Lv" keys that training_controll loads.
	/// </summary>
	static readonly string[] T_key = { "Reco", "Prac", "Write", "Comp" };
	static readonly string[] Stat_key = { "_sing", "_dance", "_write", "_comp" };
	const long CoachFeePerLv = 100000;
	const long CoachScorePerLv = 1000;

	/// <summary>
	/// SetMembers fills this once, and each SetScores call starts each field from these sums.
	/// </summary>
	long[] member_sco = new long[4];

	void Awake()
	{
		_Inventroy = transform.Find("panel_step4/proINVENTORY").gameObject;
		// The selections are reset before SetMembers, so its first SetScores sees no teacher
		// chosen.
		OpenProduce = true;
		Producing_controll.BudgetArrow = false;
		Producing_controll.pro_buff = 0;
		produce_VocalT.Vocal_T_select = false;
		produce_DanceT.Dance_T_select = false;
		produce_LyricT.Lyric_T_select = false;
		produce_CompT.Comp_T_select = false;
		produce_Idol_T.Idol_vocal_T_Select = false;
		produce_Idol_T.Idol_dance_T_Select = false;
		produce_Idol_T.Idol_lyric_T_Select = false;
		produce_Idol_T.Idol_comp_T_Select = false;
		topic_pick_controll.TopicSelected = false;
		album_title_controll.title_N = 0;
		produ_notifi_controll.reopen = 0;
		SetMembers();
	}

	public static long GetStat(string idol_N, string key)
	{
		// Stats are stored as strings and parsed with the invariant culture. The fraction is cut
		// off, so "1234.9" gives 1234, and a missing or unreadable value gives 0.
		string s = PlayerPrefs.GetString("Char_N_" + idol_N + key);
		double v;
		if (double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)) {
			return (long)v;
		}
		return 0;
	}

	void SetMembers()
	{
		// The group number comes from PlayerPrefs, not from IdolGroup.NowGroup_N.
		int group = PlayerPrefs.GetInt("NowGroup_N");
		NumofProduce = PlayerPrefs.GetInt("NumofIdols_" + group);
		ProduceIdolNumbers = new string[NumofProduce];
		// The concept scores are cleared here because they are summed member by member below.
		Producing_controll.COOL_Sco = Producing_controll.CUTE_Sco = Producing_controll.PRETTY_Sco = Producing_controll.SEXY_Sco = 0;
		for (int i = 0; i < NumofProduce; i++) {
			string n = ProduceIdolNumbers[i] = PlayerPrefs.GetString("Idol_Member_Numbers_" + group + "_" + i);
			for (int k = 0; k < 4; k++) {
				member_sco[k] += GetStat(n, Stat_key[k]);
			}
			Producing_controll.COOL_Sco += (int)GetStat(n, "_cool");
			Producing_controll.CUTE_Sco += (int)GetStat(n, "_cute");
			Producing_controll.PRETTY_Sco += (int)GetStat(n, "_pretty");
			Producing_controll.SEXY_Sco += (int)GetStat(n, "_sexy");

			GameObject member = Instantiate(Resources.Load<GameObject>("Prefab/PRODUCING/produce_member"));
			member.name = n;
			member.transform.SetParent(Idol_Parent.transform);
			// Portraits sit 300 apart starting at x = -600, so five members fill -600 to 600.
			member.transform.localPosition = new Vector3(-600 + 300 * i, 0, 0);
			member.GetComponent<produce_member>().SetIdolImg();
		}
		SetScores();
	}

	static int CoachLv(int major)
	{
		// A coach whose level was never saved counts as level 1.
		return PlayerPrefs.GetInt(T_key[major] + "_T_Lv", 1);
	}

	static bool CoachSelected(int major)
	{
		switch (major) {
		case 0: return produce_VocalT.Vocal_T_select;
		case 1: return produce_DanceT.Dance_T_select;
		case 2: return produce_LyricT.Lyric_T_select;
		default: return produce_CompT.Comp_T_select;
		}
	}

	static bool IdolTeacherSelected(int major, out int idol_N)
	{
		switch (major) {
		case 0: idol_N = produce_Idol_T.SelectedIdolTeacher_vocal_N; return produce_Idol_T.Idol_vocal_T_Select;
		case 1: idol_N = produce_Idol_T.SelectedIdolTeacher_dance_N; return produce_Idol_T.Idol_dance_T_Select;
		case 2: idol_N = produce_Idol_T.SelectedIdolTeacher_lyric_N; return produce_Idol_T.Idol_lyric_T_Select;
		default: idol_N = produce_Idol_T.SelectedIdolTeacher_comp_N; return produce_Idol_T.Idol_comp_T_Select;
		}
	}

	// the coach's picture number, by level
	static int CoachPic(int major)
	{
		// Level 45 gives picture 2, any level below 20 gives 0, and level 100 or more is capped at
		// 5.
		return Mathf.Min(CoachLv(major) / 20, 5);
	}

	static long CoachScore(int major)
	{
		// The rate defaults to 1; level 10 with rate 1.5 gives 10 × 1000 × 1.5 = 15000.
		float pt = PlayerPrefs.GetFloat(T_key[major] + "_T_pt", 1f);
		return (long)(CoachLv(major) * CoachScorePerLv * pt);
	}

	static long CoachFee(int major)
	{
		// Level 10 costs 1,000,000.
		return CoachLv(major) * CoachFeePerLv;
	}

	// Recomputes the scores, teacher counts, teacher portraits and budget from the selections.
	public void SetScores()
	{
		long[] sco = new long[4];
		int[] num = new int[4];
		long budget = 0;
		List<int>[] portraits = { produ_concept_cotroll.SelectedTeacher_vocal_N, produ_concept_cotroll.SelectedTeacher_dance_N,
			produ_concept_cotroll.SelectedTeacher_write_N, produ_concept_cotroll.SelectedTeacher_comp_N };
		for (int k = 0; k < 4; k++) {
			sco[k] = member_sco[k];
			// Each call clears and refills the portrait list, so a field holds at most one coach
			// portrait.
			portraits[k].Clear();
			if (CoachSelected(k)) {
				sco[k] += CoachScore(k);
				budget += CoachFee(k);
				portraits[k].Add(CoachPic(k));
				num[k]++;
			}
			int idol_N;
			// An idol teacher adds its own stat in that field, so a field counts at most two
			// teachers.
			if (IdolTeacherSelected(k, out idol_N)) {
				sco[k] += GetStat(idol_N.ToString(), Stat_key[k]);
				num[k]++;
			}
		}
		Producing_controll.vocal_Sco = sco[0];
		Producing_controll.dance_Sco = sco[1];
		Producing_controll.lyr_Sco = sco[2];
		Producing_controll.com_Sco = sco[3];
		Producing_controll.NumofVocalT = num[0];
		Producing_controll.NumofDanceT = num[1];
		Producing_controll.NumofLyricT = num[2];
		Producing_controll.NumofCompT = num[3];
		// Only coach fees count toward the budget; an idol teacher adds nothing to it here.
		Producing_controll.budget_total = budget;
	}

	// Called when a teacher is (de)selected: recompute and redraw the grades, budget and arrows.
	public void TeacherChanged()
	{
		SetScores();
		// The flag is set before the redraw, which needs a Producing_controll component on the
		// same object.
		Producing_controll.BudgetArrow = true;
		GetComponent<Producing_controll>().abilty_sco_Controll();
	}

	GameObject T_Parent(int major)
	{
		// For example, major 2 gives "panel_step3/LyricT_Parent".
		return transform.Find(T_panel[major] + "/" + T_name[major] + "_Parent").gameObject;
	}

	void InstantCoach(int major)
	{
		GameObject t = Instantiate(Resources.Load<GameObject>("Prefab/PRODUCING/" + T_name[major]));
		t.name = T_name[major];
		t.transform.SetParent(T_Parent(major).transform);
		t.transform.localPosition = Vector3.zero;
		t.GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/" + T_key[major].ToLower() + "_th_" + CoachPic(major));
		// Level 10 at rate 1 shows "Lv.10  +10,000  1,000,000" followed by G_text.
		t.transform.Find("info_text").GetComponent<Text>().text = string.Format("Lv.{0}  +{1:n0}  {2:n0}{3}", CoachLv(major), CoachScore(major), CoachFee(major), text_controll.G_text);
	}

	public void Instant_VocalT() { InstantCoach(0); }
	public void Instant_DanceT() { InstantCoach(1); }
	public void Instant_LyricT() { InstantCoach(2); }
	public void Instant_CompT() { InstantCoach(3); }

	// The idol teacher of the field Producing_controll.Idol_T_major_N: the company's idol with the best
	// score in that field who is not in the album. None when every idol is in the album.
	public void Instant_Idol_T()
	{
		int major = Producing_controll.Idol_T_major_N;
		string best = null;
		// Starting at -1 lets an idol with a stat of 0 be chosen; on a tie, the first idol found
		// stays.
		long best_sco = -1;
		foreach (string n in produce_member.CompanyIdols()) {
			long s = GetStat(n, Stat_key[major]);
			if (s > best_sco && Array.IndexOf(ProduceIdolNumbers, n) < 0) {
				best_sco = s;
				best = n;
			}
		}
		if (best == null) {
			return;
		}
		GameObject t = Instantiate(Resources.Load<GameObject>("Prefab/PRODUCING/Idol_T"));
		t.name = "Idol_T";
		t.transform.SetParent(T_Parent(major).transform);
		t.transform.localPosition = new Vector3(300, 0, 0);
		produce_Idol_T idol_t = t.GetComponent<produce_Idol_T>();
		idol_t.major = major;
		// Idol numbers must be numeric strings here, or int.Parse throws.
		idol_t.Idol_N = int.Parse(best);
		idol_t.info_text.text = string.Format("{0}  +{1:n0}", produce_member.StageName(best), best_sco);
	}

	public void GetFan()
	{
		// The total is rebuilt from zero on each call, so repeated calls do not add up.
		TotalFan = 0;
		for (int i = 0; i < ProduceIdolNumbers.Length; i++) {
			TotalFan += GetStat(ProduceIdolNumbers[i], "_fan");
		}
		fan_text.text = string.Format("{0:n0}", TotalFan);
	}
}
