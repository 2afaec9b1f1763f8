using UnityEngine;

public class dart : MonoBehaviour {

	Transform _thisTransform;
	public Transform _wheel;
	internal Vector3 _targetPos;
	internal Vector3 _targetScale = new Vector3(0.6f,0.6f,0.6f);
	bool _hit;
	public float _fallAfter = 5;
	public Transform _bonusEffect;
	
	public AudioClip _audioHit;
	public AudioClip _audioBullseye;
	public AudioClip _audioMiss;
	
	
	// Use this for initialization
	void Start () {
		_thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(!_hit)//not have hit yet
		{
			if(GetComponent<Animation>().IsPlaying("shoot"))// is animating shot
			{
				Vector3 _tempPos = _thisTransform.position;
				// Eases toward the aim point by a share of the gap each frame, with y closing
				// twice as fast as x.
				_tempPos.x = _tempPos.x - (_tempPos.x - _targetPos.x) * Time.deltaTime * 10;
				_tempPos.y = _tempPos.y - (_tempPos.y - _targetPos.y) * Time.deltaTime * 20;
				_thisTransform.position = _tempPos;
				
				_thisTransform.localScale = Vector3.Slerp(_thisTransform.localScale,_targetScale, Time.deltaTime *5);
				
			}else
			{
				// The end of the "shoot" animation counts as the landing, and the hit is checked
				// only here, once.
				GetComponent<Animation>().Play("hit");
				_hit = true;

				//hit something
				checkHit();

				// final target postion and scale
				Vector3 _finalPos = _thisTransform.position;
				_finalPos.x = _targetPos.x;
				_finalPos.y = _targetPos.y;
				_thisTransform.position = _finalPos;
				_thisTransform.localScale = _targetScale;
				
			}
		}else if(_fallAfter > 0)
		{
			_fallAfter -=Time.deltaTime;
			
			// Stays parented to the wheel while stuck so it spins with it until it falls.
			if(_thisTransform.parent != _wheel.transform)
				_thisTransform.parent = _wheel.transform;
			
			// A level reset ends the stuck time at once so old darts drop off.
			if(_wheel.GetComponent<level>()._resetLevel == true)
				 _fallAfter = 0;
				
			
		}else
		{
			fallOff();
		}
	}
	
	public virtual void checkHit()
	{
		RaycastHit rayHit;
		// Casts along -z from the dart to find what lies behind it at the landing point.
		if(Physics.Raycast(transform.position, Vector3.forward *-2, out rayHit))
		{
			print("hit:"+rayHit.collider.name);
			// hit target
			if(rayHit.collider.tag == "Target")
			{
				//target hasn't been fully hit (just for play on multiple branch targets)
				if(rayHit.collider.gameObject.GetComponent<target>()._targetHit == false)
				{
					// say target is now hit and should shrink
					rayHit.collider.gameObject.GetComponent<target>()._targetHit = true;
					// Shrinking to 0.1 makes target.Update deactivate the target and run the level
					// check.
					rayHit.collider.gameObject.GetComponent<target>()._scaleTarget = 0.1f;
					
					// add effect at hit point, turned around and slightly tilted
					Transform _tempBonus = Instantiate(_bonusEffect, _thisTransform.position, Quaternion.identity) as Transform;
					
					Vector3 _bonusAngles = _tempBonus.localEulerAngles;
					_bonusAngles.y = 180;
					_tempBonus.localEulerAngles = _bonusAngles;
					
					_bonusAngles = _tempBonus.localEulerAngles;
					_bonusAngles.z = _tempBonus.localEulerAngles.z + Random.Range(-30, 30);
					_tempBonus.localEulerAngles = _bonusAngles;
					
					Vector3 _bonusPos = _tempBonus.position;
					_bonusPos.z = 2;
					_tempBonus.position = _bonusPos;
					
					// bonus will be bigger (more wood thre smaller dollars. just to show its where you should aim to;)
					float _bonusScore;
					
					// The distance is in hundredths of a unit, so 0 means within 0.005 (bullseye).
					// For example, 0.012 rounds to 1 (great), and anything further is good.
					int _scoreDistance = (int)Mathf.Round(Vector2.Distance(_thisTransform.position, rayHit.collider.transform.position) * 100);
					
					switch(_scoreDistance)
					{
						// bullseye
						case 0:
						_bonusScore = (rayHit.collider.gameObject.GetComponent<target>()._bullseyeScore * _wheel.GetComponent<level>()._level);
						_tempBonus.GetComponent<Renderer>().material.color = new Color(1f,1f,0f,1);
						_tempBonus.localScale *= 1.5f;
						GetComponent<AudioSource>().PlayOneShot(_audioBullseye);
						break;
						//great
						case 1:
						_bonusScore = (rayHit.collider.gameObject.GetComponent<target>()._greatScore * _wheel.GetComponent<level>()._level);
						_tempBonus.GetComponent<Renderer>().material.color = new Color(1f,0.8f,0f,1);
						_tempBonus.localScale *= 1.2f;
						break;
						
						default:
						//good
						_bonusScore = (rayHit.collider.gameObject.GetComponent<target>()._goodScore * _wheel.GetComponent<level>()._level);
						_tempBonus.GetComponent<Renderer>().material.color = new Color(1f,0.6f,0f,1);
						break;
					}
					// Points are the target's base score times the current level, so level 3 with
					// a great hit gives 200 * 3 = 600.
					_wheel.GetComponent<level>()._score += _bonusScore;
					_tempBonus.GetComponent<TextMesh>().text = _bonusScore.ToString();
					
					// hit target, belongs to wheel now
					_thisTransform.parent = _wheel.transform;
					
					// playsound;
					GetComponent<AudioSource>().PlayOneShot(_audioHit);
				}
				
			// hit victim
			}else  if(rayHit.collider.tag == "Victim")
			{
				fallOff();
				
				// loose tries, play another face animation, play one sad sound;
				_wheel.GetComponent<level>()._tries --;
				_wheel.GetComponent<level>().labelTries.text = _wheel.GetComponent<level>()._tries.ToString();
				
				//idle face
			
				int _faceID =(int) Mathf.Floor(Random.value *(_wheel.Find("faceIdle").GetComponent<face>()._faces.Length-1));
				
				_wheel.Find("faceIdle").gameObject.GetComponent<MeshFilter>().mesh = _wheel.Find("faceIdle").GetComponent<face>()._faces[1+_faceID];
				
				// The face shows the hurt mesh for one second before face.Update restores mesh 0.
				_wheel.Find("faceIdle").GetComponent<face>()._hurtTime = 1;
				
				_wheel.Find("faceIdle").GetComponent<AudioSource>().PlayOneShot(_wheel.Find("faceIdle").GetComponent<face>()._audioOuch[_faceID]);

				
				
			// hit wheel	
			}else if(rayHit.collider.tag == "Wheel")
			{
				// stay attached to wheel
				_thisTransform.parent = _wheel.transform;
				
				// playsound;
				GetComponent<AudioSource>().PlayOneShot(_audioHit);
			// hit something else
			}else
			{
				// miss, fall, play sound

				fallOff();
				
				GetComponent<AudioSource>().PlayOneShot(_audioMiss);
			}
		}
	}
	
	public virtual void fallOff()
	{
		// Detaching from the wheel lets the fall script move the dart in world space.
		GetComponent<Animation>().Play("fall");
		_thisTransform.parent = null;
		
		// active fall script;
		_thisTransform.GetComponent<fall>().enabled = true;
		
	}
}
