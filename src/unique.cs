using UnityEngine;

public class unique : MonoBehaviour {

	public string _uniqueTag = "Music";
	bool _unique;
	// Use this for initialization
	void Start () {
		
		// get all gameObjects with this tag to check if this is the unique one;
		GameObject[] _allGameObjects = GameObject.FindGameObjectsWithTag(_uniqueTag);
		
		// The first copy survives scene loads, and later copies find two tagged objects and
		// destroy themselves.
		if(_allGameObjects.Length == 1)
		{
			// if you only have this one, do not destroy;
			DontDestroyOnLoad(this.gameObject);
			
			// true if is unique;
			_unique = true;
		}else if(_unique == false)
		{
			Destroy(this.gameObject);
		}
	}
}
