using System;
using UnityEngine;

[Serializable]
public class SortingGO_Script : MonoBehaviour {

	// sorting algorithm:
	// http://forum.unity3d.com/threads/125066-Sorting-array-of-GameObjects-according-to-object-name

	public static GameObject[] SortArray( GameObject[] arr )
	{
		// The caller's array is sorted in place and also returned.

		for(int i = 0; i < arr.Length; i++)
		{
			// Each outer pass leaves the smallest remaining numeric name at index i, so every name
			// must parse as a number.
			for (int j = i+1; j < arr.Length; j++)
			{
				//sort ascending
				if (UnityScript.Lang.UnityBuiltins.parseInt(arr[i].gameObject.name) > UnityScript.Lang.UnityBuiltins.parseInt(arr[j].gameObject.name)){
					GameObject tmpGameObject = arr[i];
					arr[i] = arr[j];
					arr[j] = tmpGameObject;
				}
			}
		}

		return arr;
	}
}
