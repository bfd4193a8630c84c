/*
 * Unity component with no logic; its six public GameObject arrays are serialized and can be
 * assigned in the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class BetPlaneObjectScript : MonoBehaviour
{
	public GameObject[] bet_Plane_Number;

	public GameObject[] Bet_Plane_object_selected;

	public GameObject[] Dot_Blue_Obj;

	public GameObject[] Dot_Yellow_Obj;

	public GameObject[] Card_Plane_Selected;

	public GameObject[] Card_Plane_Normal;
}
