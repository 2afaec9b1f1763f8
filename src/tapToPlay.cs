using UnityEngine;

public class tapToPlay : MonoBehaviour {

	public string _sceneName = "game";
	public float _tapDelay = 1;

	// Update is called once per frame
	void Update () {
		// Taps are ignored until _tapDelay seconds have passed, so a carried-over tap does not
		// skip the scene.
		if(_tapDelay > 0)_tapDelay -=Time.deltaTime;
		else if (Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel(_sceneName);
		}
	}
}
