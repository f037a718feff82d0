/*
 * Initializes GameBillingManager_LeftRight when this component awakens.
 */
using UnityEngine;

public class GamePlay_LeftRight : MonoBehaviour {


    private void Awake()
    {
        GameBillingManager_LeftRight.init();
    }

}
