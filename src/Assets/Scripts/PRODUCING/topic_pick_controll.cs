using UnityEngine;
using UnityEngine.UI;

// The topic picker of producing step 1 (Prefab/PRODUCING/topic_pick): one button per topic, the pick is saved in topic_select_N.
public class topic_pick_controll : MonoBehaviour
{
	public static int topic_select_N;
	public static bool TopicSelected;

	// topic names as Producing_controll's topic table names them
	public static readonly string[] TopicNames = {
		"쿨", "흑장미", "에보닉", "마슈멜로우", "젤리빈", "판도라", "포춘쿠키", "고스트", "시나몬롤", "크로와상",
		"숲속의 크리스탈", "리틀프린세스", "봄의정원", "핑카벨", "금성미녀", "악마의 유혹", "라벤더 꿀", "체리블라섬", "이름모를 꽃", "아네모네",
		"아마조네스", "트로이의 목마", "장미보석", "라벤더 솜사탕", "기생꽃", "해당화", "교살자의 붉은벽돌", "자스민", "사막의 꽃", "진홍의 붉은울림",
		"쥬스", "버블티", "보라빛 향연", "루시펠", "팔라디운", "데비", "세틀강 토끼", "전격 장난감", "검은 잔상", "기계식 시계" };

	public GameObject topic_parent;

	void Start()
	{
		for (int i = 0; i < TopicNames.Length; i++) {
			GameObject btn = new GameObject("topic_" + i);
			btn.transform.SetParent(topic_parent.transform);
			btn.transform.localPosition = new Vector3(0, -100 * i, 0);
			btn.AddComponent<Text>().text = TopicNames[i];
		}
	}

	public void btn_topic(int n)
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		topic_select_N = n;
		TopicSelected = true;
		PlayerPrefs.SetInt("topic_select_N", n);
		GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>().Start_1();
		Destroy(gameObject);
	}
}
