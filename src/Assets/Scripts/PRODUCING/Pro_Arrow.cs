using UnityEngine;
using UnityEngine.UI;

// The up (Arrow_plusminus 0) or down (1) arrow beside a producing score that changed; it goes after a second.
public class Pro_Arrow : MonoBehaviour
{
	public static int Arrow_plusminus;

	void Awake()
	{
		GetComponent<Image>().sprite = Resources.Load<Sprite>(Arrow_plusminus == 0 ? "arrow_up" : "arrow_down");
	}

	void Start()
	{
		Invoke("Remove", 1f);
	}

	void Remove()
	{
		Destroy(gameObject);
	}
}
