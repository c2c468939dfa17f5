using UnityEngine;
using System;

[System.Serializable]
public class adsClass : MonoBehaviour {
    
    /// <summary>
    /// appId is held only as a local inside this method.
    /// </summary>
    public virtual void adsInitialization () {
        string appId = "ca-app-pub-0000000000000000/0000000000";
    }
    
    public virtual void Start () {    
    }
    
    public virtual void Update () {
    }
    
    public virtual void Main () {
    }
}
