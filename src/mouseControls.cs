/*
 * Shoots a dart at the point a camera ray from the click hits, at most once per _delay seconds;
 * level zeroes _delayCount to hold fire.
 */
using UnityEngine;

public class mouseControls : MonoBehaviour {

	Transform _thisTransform;
	public Transform _dart;
	public float _delay = 0.5f;
	internal float _delayCount;
	Vector3 _targetPos = Vector3.zero;
	
	// Use this for initialization
	void Start () {
		_thisTransform = transform;
	}
	
	// Update is called once per frame
	void  Update () {
		_delayCount +=Time.deltaTime;
		
		
		if(_delayCount >= _delay)
		{
			if (Input.GetMouseButtonDown(0))
			{
				_delayCount = 0;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, 100.0f))
				{
					_targetPos = hit.point;
					// The dart spawns at the hit's x with a fixed y and z, then flies to the
					// stored hit point.
					Transform _newDart = Instantiate(_dart,new Vector3(hit.point.x,-0.2f,1),Quaternion.identity) as Transform;
					_newDart.GetComponent<dart>()._targetPos = _targetPos;
					_newDart.GetComponent<dart>()._wheel = _thisTransform;
				}
			}
		}
	}
}
