/*
 * Groups a name with four button sprites; [System.Serializable] lets Unity save and edit instances
 * inside other objects.
 */
using UnityEngine;

[System.Serializable]
public class HudColor{
	public string name;
	public Sprite playButton, exitButton, infoButton, cartButton;
}
