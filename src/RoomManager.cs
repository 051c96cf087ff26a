using UnityEngine;

/// <summary>
/// Empty scene component with no behaviour.
/// </summary>
public class RoomManager : MonoBehaviour 
{



	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
