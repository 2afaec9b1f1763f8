using UnityEngine;

public class fadeOut : MonoBehaviour {

	Transform _thisTransform;
	public float _fadeTime = 1;
	float _initFadeTime;
	
	public Vector3 _speed = new Vector3(0,0.1f,0);
	public float _speedDecay = 0.8f;
	
	// Use this for initialization
	void Start () {
	
		_thisTransform = transform;
		
		// Keeps the starting time so alpha runs from 1 down to 0 over the lifetime.
		_initFadeTime = _fadeTime;
		
		// The object is destroyed when the fade ends.
		Destroy(this.gameObject,_fadeTime);
	}
	
	// Update is called once per frame
	void Update () {

		_fadeTime -= Time.deltaTime;
		
		// get alpha from 1 to 0;
		float _alpha = (_fadeTime / _initFadeTime);
		
		// change alpha;
		Color _tempColor = this.GetComponent<Renderer>().material.color;
		_tempColor.a = _alpha;
		GetComponent<Renderer>().material.color = _tempColor;

		// move
		_thisTransform.position = _thisTransform.position + (_speed * Time.deltaTime);
		// The decay is applied per frame, so the drift distance depends on frame rate.
		_speed *=_speedDecay;
	}
}
