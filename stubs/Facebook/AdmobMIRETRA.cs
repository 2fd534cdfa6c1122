// Stand-in for the ad plug-in AdmobMIRETRA: no ads; showBanner only says that a banner would show.
using UnityEngine;

public class AdmobMIRETRA : MonoBehaviour
{
    public void showBanner() => Debug.Log("[ad] a banner would show here");
}
