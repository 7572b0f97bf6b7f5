using UnityEngine;
using UnityEngine.UI;

// The choices shown on the producing window: topic, title, concept and (once chosen) the sub-concept.
public class producing_text : MonoBehaviour
{
	public Text topic_text, title_text, concept_text, sub_concept_text;

	public void Start()
	{
		Start_1();
		sub_concept_text.text = produ_notifi_controll.reopen == 2 ? PlayerPrefs.GetString("sub_concept") : "-";
	}

	public void Start_1()
	{
		topic_text.text = topic_pick_controll.TopicSelected ? topic_pick_controll.TopicNames[topic_pick_controll.topic_select_N] : "-";
		title_text.text = album_title_controll.title_N == 1 ? PlayerPrefs.GetString("title_text") : "-";
		string concept = PlayerPrefs.GetString("concetp_string");
		concept_text.text = concept.Length > 0 ? concept : "-";
	}
}
