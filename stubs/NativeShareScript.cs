// Stand-in for the phone's share sheet: it prints the share request.
using UnityEngine;

public class NativeShareScript : MonoBehaviour
{
	public void ShareBtnPress()
	{
		Host.output("share: my best score");
	}
}
