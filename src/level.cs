using UnityEngine;

public class level : MonoBehaviour {

	Transform _thisTransform;
	public int _level = 1;
	
	
	// used to reset angle rotation in case you hit victim;
	internal  bool _resetLevel;
	public float _resetDelay =1;
	internal  float _resetDelayCount;
	
	
	// target speed; can be from 10 to 100;
	public float _speed;
	public float _speedTarget = 10;
	public float _speedIncrement = 10;
	public int _direction = 1;
	
	// say tries you will have for every new level;
	public int _tries = 5;
	
	// put the target belongs to wheel onto this public var;

	// targets should be a parent (nice idea to put wheel on it);
	public Transform _targets;

	// targets which should be check when a new level will start; 
	// We DISCOVERED what the dart is made of: WOOD
	// A GOOD, GREAT and BULLSEYE hit on wood, will give you (target-_goodScore * _level), (target-_greatScore * _level), (target-_bullseyeScore * _level);
	public float _score;
	internal float _scoreCount;


	// after losing all tries you still can try to hit the target, when _gameOverDelay = 0; set gameover;
	public float _gameOverDelay = 1;

	// scene to go in game over;
	public string _loadScene = "end";
	
	// labels
	public UILabel labelTries;
	public UILabel labelScore;
	public UILabel labelLevel;
	
	//anuncios
public string adunit_320x50;
public string adunit_interstitial;
private int contador;

	// Use this for initialization
	void Start () {
// Counts from zero for each scene load.
contador=0;		
		// set this Transform
		_thisTransform = transform;
		
		
		// title tries;
		labelTries.text = _tries.ToString();
		
		// score start as 0;
		_scoreCount = _score;
		labelScore.text = _scoreCount.ToString();
		// show level;
		labelLevel.text = "Level " + _level.ToString();

		// Drops any old banner before asking for a new one.
		Ads.Instance.DestruirBanner();
		Ads.Instance.RequestBanner(adunit_320x50);
		Ads.Instance.RequestInterstitial(adunit_interstitial);
	}
	
	// Update is called once per frame
	void Update () {
		// rotate
		_thisTransform.Rotate(Vector3.forward * _speed * Time.deltaTime);
		
		// speed;
		_speed -=(_speed - ((_speedTarget + ((_level-1) * _speedIncrement)) * _direction)) * 0.05f;
		
	
		// show score, animated, if not equal just make equal, no need;
		if(_scoreCount < (_score-1))
	{
			// The shown score closes 10% of the gap each frame, then snaps once within 1.
			_scoreCount -= (_scoreCount - _score) * 0.1f;
			
			labelScore.text = Mathf.Round(_scoreCount).ToString();
		}else if(_scoreCount != _score)
		{
			_scoreCount = _score;
			
			labelScore.text = Mathf.Round(_scoreCount).ToString();
		}
		
		// resetDelay to get all targets showing again (the idea behind is you will have 1 second to reward yourself;)
		if(_resetDelayCount < _resetDelay)
		{
			_resetDelayCount += Time.deltaTime;
			
			// Holding the throw cooldown at 0 blocks throws during the reset pause.
			GetComponent<mouseControls>()._delayCount = 0;
		}else
		{
			// time to put everything back to nice mode
			if(_resetLevel == true)
			{
				// cicle thru every target and show them in all branches;
				foreach(Transform _target in _targets)
				{
					_target.GetComponent<target>()._targetHit = false;
					_target.GetComponent<target>()._scaleTarget = 1;
					// Re-enables every target and restores full size for the new round.
					_target.gameObject.active = true;
				}
				
				_resetLevel = false;
			}
		}
		
		// for the last up test ;)
		if(_tries <= 0)
		{
			//check level 0  and call gameover;
			if(_level != 0)
			_level =0;
			
			GetComponent<mouseControls>()._delayCount = 0;
			
			// A short grace time still lets in-flight darts land before game over.
			_gameOverDelay -= Time.deltaTime;
			
			if(_gameOverDelay <= 0)
			{
				//pass the game score to next scene, Game Over scene;
				PlayerPrefs.SetInt("score",(int)_score);
				
				Application.LoadLevel(_loadScene);
			}
		}
	}
	
	public virtual void checkTargets()
	{
		int _missingTargets = 0;
		
		// get every target to see if they are active; if not you hit them all, new level;
		foreach(Transform _target in _targets)
		{
			// The level-up test sits inside the loop, so it can only pass once every child is
			// inactive.
			if(_target.gameObject.active==false)
			_missingTargets ++;
			
			// level check , hit all targets
			if(_missingTargets == _targets.childCount && _resetLevel == false)
			{
				// level plus;
				_level ++;
				
				// show new level
				labelLevel.text = "Level " + _level.ToString();
				
			
				
				//reset delay, sono have a second reward ;)
				_resetDelayCount = 0;
				
				// different direction
				_direction *= -1;
				
				_resetLevel = true;
				
				// An interstitial shows on every third level: 3, 6, 9.
				if(_level % 3 == 0)
				{
					Debug.Log("interstitial nivel");
					Ads.Instance.MostrarInterstitial();
				}
				
				Ads.Instance.DestruirBanner();
				Ads.Instance.RequestBanner(adunit_320x50);
			}
		}
	}
}
