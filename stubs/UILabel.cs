// Stand-in for the UI kit's label: it keeps its text, and the host's part prints it. Not the UI kit.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
