using UnityEngine;

public class LOAD : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Loads "start" only once the "intro" level has fully streamed, at progress 1.
		if(Application.GetStreamProgressForLevel("intro")==1)
			Application.LoadLevel("start");
	}
}
