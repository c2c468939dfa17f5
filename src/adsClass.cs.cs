/*
 * Initializes the ad network with a fixed app id when the component starts, and offers a call that
 * shows an interstitial ad.
 */
using UnityEngine;
using System;

[System.Serializable]
public class adsClass : MonoBehaviour {
    
    /// <summary>
    /// Starts the ad network with this app's id.
    /// </summary>
    public virtual void adsInitialization () {
        string appId = "ca-app-pub-0000000000000000/0000000000";
        AdNetwork.Initialize(appId);
    }
    
    public virtual void ShowInterstitial () {
        AdNetwork.ShowInterstitial();
    }
    
    /// <summary>
    /// Initialization runs once, on start.
    /// </summary>
    public virtual void Start () {    
        adsInitialization();
    }
    
    public virtual void Update () {
    }
    
    public virtual void Main () {
    }
}
