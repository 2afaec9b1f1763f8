/// <summary>
/// Each frame, eases this object's x and y toward _zoomTarget by 20% of the remaining gap, leaving
/// z unchanged, and eases the attached camera's orthographic size 5% toward _zoomSize; Start caches
/// the transform that Update uses.
/// </summary>
[System.Serializable]
public class zoomIn : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform _thisTransform;
    public UnityEngine.Transform _zoomTarget;
    public float _zoomSize = 0.06f;
    public virtual void Start()
    {
        _thisTransform = transform;
    }
    public virtual void Update()
    {
        // Example: x 10, target 0 gives 10 - 10 * 0.2 = 8; the step is per frame, so approach
        // speed follows frame rate.
        var x = _thisTransform.position.x - (_thisTransform.position.x - _zoomTarget.position.x) * 0.2f;
        _thisTransform.position = new UnityEngine.Vector3(x, _thisTransform.position.y, _thisTransform.position.z);
        var y = _thisTransform.position.y - (_thisTransform.position.y - _zoomTarget.position.y) * 0.2f;
        _thisTransform.position = new UnityEngine.Vector3(_thisTransform.position.x, y, _thisTransform.position.z);
        // Requires a Camera on this object; size 5 becomes 5 - 4.94 * 0.05 = 4.753.
        GetComponent<UnityEngine.Camera>().orthographicSize = GetComponent<UnityEngine.Camera>().orthographicSize - (GetComponent<UnityEngine.Camera>().orthographicSize - _zoomSize) * 0.05f;
    }
    public virtual void Main()
    {
    }
}
