// Stand-in for the in-app purchase store: opens, sells nothing and answers unpaid.
using UnityEngine;

public class DHStorekit : MonoBehaviour
{
	public void pre_load_store(int storeType, GameObject callerPopup)
	{
		Debug.Log("Store " + storeType + " opened: nothing is for sale, nothing was paid");
	}
}
