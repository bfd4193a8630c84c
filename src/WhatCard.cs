/*
 * When the object starts, cardType becomes the first character of its renderer's material name.
 */
using UnityEngine;

public class WhatCard : MonoBehaviour {
	public int cardNumber;
	public string cardType;
	// Use this for initialization
	public void Start () {
		cardType = transform.gameObject.renderer.material.name.Substring(0,1);
	}
}
