/*
 * Animates a UI Image's background color for each world. SwitchWorldsBgColor fades from the
 * current color to one entry of _bgColor. PingPongColor starts that fade together with an endless
 * pulse of one color channel, chosen by index. Both stop every running coroutine first, so a new
 * call replaces the previous animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class WorldsBgChange : MonoBehaviour 
{
	public  float _colorChangeSpeed;
	public static WorldsBgChange Instance;
	public Color[] _bgColor;
	public Image _bgImage;
	public float test;


	void Start () 
	{
		Instance = this; 
	}

	public void SwitchWorldsBgColor(int index)
	{
		StopAllCoroutines();	
		StartCoroutine(switchBgColor(_bgColor[index]));
	}

	IEnumerator switchBgColor(Color bgcolor)
	{
		float lerpprogress = 0;
		Color startColor = _bgImage.color;
		while(lerpprogress < 1)
		{
			// The fade lasts 1/_colorChangeSpeed seconds, e.g. 0.5 s at speed 2, and Lerp clamps
			// its factor, so the last step lands exactly on the target.
			lerpprogress = lerpprogress + Time.deltaTime * _colorChangeSpeed;
			_bgImage.color = Color.Lerp (startColor, bgcolor, lerpprogress);
			yield return 0;
		}

	}

	public void PingPongColor(int index)
	{
		StopAllCoroutines();	

        SwitchWorldsBgColor(index);
        StartCoroutine(worldBgSwitching (index));
	}

	IEnumerator worldBgSwitching(int index)
	{
       
		// The channels are read once, when the coroutine starts, and the channels that do not
		// pulse keep these values for the whole loop.
		float r = _bgImage.color.r;
		float g = _bgImage.color.g;
		float b = _bgImage.color.b;  

        Debug.Log("IndexNUMber:" + index);
		float pingPongValue;


		switch (index) {

		case 0:
			while (true) {
				// PingPong runs from 0 to 255 and back at 100 units per second, a 5.1 s cycle;
				// after adding 108 and clamping, green spans 108/255 to 1.
				pingPongValue = Mathf.PingPong (Time.time * 100, 255) + 108;
				pingPongValue = Mathf.Clamp (pingPongValue, 0, 255);
				test = pingPongValue;
				_bgImage.color = new Color (r, pingPongValue / 255, b, 1);
				yield return 0;
			}

		case 1:
			while (true) {
				pingPongValue = Mathf.PingPong (Time.time * 100, 197);
				test = pingPongValue;
				_bgImage.color = new Color (pingPongValue / 255, g, b, 1);
				yield return 0;
			}

		case 2:
			while (true) {
				pingPongValue = Mathf.PingPong (Time.time * 100, 164);
				test = pingPongValue;
				_bgImage.color = new Color (r, g, pingPongValue / 255, 1);
				yield return 0;
			}

		case 3:
			while (true) {
				pingPongValue = Mathf.PingPong (Time.time * 100, 160) + 118;
				test = pingPongValue;
				_bgImage.color = new Color (r, pingPongValue / 255, b, 1);
				yield return 0;
			}

		case 4:
			while (true) {
				pingPongValue = Mathf.PingPong (Time.time * 100, 255) + 170;
				test = pingPongValue;
				_bgImage.color = new Color (pingPongValue / 255, g, b, 1);
				yield return 0;
			}

		case 5:
			while (true) {
				pingPongValue = Mathf.PingPong (Time.time * 100, 232) + 106;
				test = pingPongValue;
				_bgImage.color = new Color (pingPongValue / 255, g, b, 1);
				yield return 0;
			}

		}
		// Any index other than 0 to 5 reaches this line, and the coroutine ends without pulsing.
		yield return null;

	}
}
