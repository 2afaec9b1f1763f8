using UnityEngine;

public class target : MonoBehaviour {

	Transform _thisTransform;
	
	// lets put score here;
	// hit the center, this is revealed after hit something which isnt the target;
	public int _goodScore = 100;
	
	// hit close to the center 
	public int _greatScore= 200;
	
	// Bullseye ;);)
	public int _bullseyeScore= 400;
	
	internal float _scaleTarget=1;
	
	internal bool _targetHit;
	// Use this for initialization
	void Start () {
		_thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// target 
		if(Mathf.Abs(_thisTransform.localScale.x - _scaleTarget) > 0.1f)
		{
			Vector3 _tempScale = _thisTransform.localScale;
			_tempScale.x = _tempScale.x - (_tempScale.x - _scaleTarget) * 0.2f;
			_tempScale.y = _tempScale.y - (_tempScale.y - _scaleTarget) * 0.2f;
			_thisTransform.localScale = _tempScale;
		}else if(_thisTransform.localScale.x != _scaleTarget)
		{
			Vector3 _tempScale = _thisTransform.localScale;
			_tempScale.x = _scaleTarget;
			_tempScale.y = _scaleTarget;
			_thisTransform.localScale = _tempScale;
		}
		
		  
		// Fires once per shrink. The grandparent must be the wheel with level (wheel, targets
		// group, target).
		if(_thisTransform.localScale.x <= 0.1f && _thisTransform.gameObject.active == true)
		{
			_thisTransform.gameObject.active = false;
			_thisTransform.parent.parent.GetComponent<level>().checkTargets();
			
		}
	}
}
