/*
 * Sets a Text's string and colour in one call, red or else white. Also reparents a Transform so it
 * sits at the parent's origin, unrotated and at unit scale.
 */
using UnityEngine;
using UnityEngine.UI;

public static class ExtensionMethods {

	public enum ColorType { White, Red }

	public static void TextColor(this Text text, string value, ColorType colorType){
		text.text = value;
		text.color = colorType == ColorType.Red ? Color.red : Color.white;
	}

	public static void ResetTransform(this Transform transform, Transform parent){
		transform.SetParent (parent);
		transform.localPosition = Vector3.zero;
		transform.localEulerAngles = Vector3.zero;
		transform.localScale = Vector3.one;
	}
}
