// Stand-in for NGUI's label, which is not on these machines: only its text; enabled comes from Behaviour.
public class UILabel : UnityEngine.MonoBehaviour
{
	public string text = "";
}
