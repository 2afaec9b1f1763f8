using UnityEngine;

public class score : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// Shows 0 when no score has been saved.
		GetComponent<UILabel>().text = PlayerPrefs.GetInt("score", 0).ToString();
	}
}
