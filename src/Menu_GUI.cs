/*
 * Shows or hides the ads/store panel by setting the assigned object's active state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_GUI : MonoBehaviour {

    public GameObject ads_store_obj;

	void Awake () {
        
	}

    public void CloseAds_Store()
    {
        ads_store_obj.SetActive(false);
    }

    public void OpenAds_Store()
    {
        ads_store_obj.SetActive(true);
    }
}
