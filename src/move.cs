/*
 * Puts the object at _initSpeed on start, waits _moveDelay seconds, then eases it toward
 * _targetPos in x and y and snaps it there once within 0.001.
 */
using UnityEngine;

public class move : MonoBehaviour {

	Transform _thisTransform;
	public Vector3 _initSpeed;
	public Vector3 _targetPos;
	public float _moveDelay;
	public float _moveSpeed;
	
	// Use this for initialization
	void Start () {
	
		_thisTransform = transform;
		_thisTransform.position = _initSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(_moveDelay > 0)_moveDelay -= Time.deltaTime;
		// move
		else if(Mathf.Abs(_thisTransform.position.x - _targetPos.x) > 0.001f || Mathf.Abs(_thisTransform.position.y - _targetPos.y) > 0.001f)
		{	
			// change position
			Vector3 _tempPos = _thisTransform.position;
			// Each frame closes _moveSpeed*deltaTime of the remaining gap: a speed of 5 at 60 fps
			// closes about 8%.
			_tempPos.x = _tempPos.x - (_tempPos.x - _targetPos.x) * _moveSpeed* Time.deltaTime;
			_tempPos.y = _tempPos.y - (_tempPos.y - _targetPos.y) * _moveSpeed * Time.deltaTime;
			_thisTransform.position = _tempPos;
			
			
		// correct exactly
		}else if(_thisTransform.position != _targetPos)
		{
			_thisTransform.position = _targetPos;
		}
	}
}
