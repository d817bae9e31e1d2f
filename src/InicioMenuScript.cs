/*
 * Shows the ad banner at Start through the shared static ad instance.
 */
using UnityEngine;

public class InicioMenuScript : MonoBehaviour
{
	
	void Start()
	{
        AppOdealScript.appOdealScript.MostrarBanner();
	}

    void Update()
    {
   

    }

}
