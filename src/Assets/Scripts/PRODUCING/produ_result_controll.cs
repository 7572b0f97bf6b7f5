using UnityEngine;

// The album result: the last album's topic and concept (PlayerPrefs Before_topic, Before_sub), which the next
// production compares with its own choice.
public class produ_result_controll : MonoBehaviour
{
	public static int Before_topic;
	public static string Before_sub;
}
