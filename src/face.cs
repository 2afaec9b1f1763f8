using UnityEngine;

public class face : MonoBehaviour {

	Transform _thisTransform;
	MeshFilter _thisMeshFilter;
	
	public Mesh[] _faces;
	
	public float _hurtTime;
	
	public AudioClip[] _audioOuch;
	// Use this for initialization
	void Start () {
		_thisTransform = transform;
		_thisMeshFilter = this.gameObject.GetComponent<MeshFilter>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// get down after ouch
		if(_hurtTime> 0)_hurtTime -= Time.deltaTime;
		else if(_thisMeshFilter.mesh != _faces[0])
			_thisMeshFilter.mesh = _faces[0];
		
		
		
		// rotate face, opposite of wheel speed;
		float _zAngle = _thisTransform.parent.GetComponent<level>()._speed * -0.1f;
		
		Vector3 _tempAngles = _thisTransform.localEulerAngles;
		_tempAngles.z = _zAngle;
		_thisTransform.localEulerAngles = _tempAngles;
		
		
		
		
	}
}
