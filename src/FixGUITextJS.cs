/*
 * On Start, sets the object's GUIText to ArabicSupport.ArabicFixer.Fix applied to text and both
 * flags.
 */
using UnityEngine;
using System;

[Serializable]
public class FixGUITextJS : MonoBehaviour {
	public string text = string.Empty;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	public virtual void Start () {
		gameObject.guiText.text = ArabicSupport.ArabicFixer.Fix (text, tashkeel, hinduNumbers);
	}
	public virtual void Update () {
	}
}
