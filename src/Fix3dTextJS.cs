/*
 * On Start, replaces the TextMesh text with ArabicSupport.ArabicFixer.Fix applied to text and both
 * flags.
 */
using UnityEngine;
using System;

[Serializable]
public class Fix3dTextJS : MonoBehaviour {
	public string text = string.Empty;
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	public virtual void Start () {
		((TextMesh) GetComponent (typeof (TextMesh))).text = ArabicSupport.ArabicFixer.Fix (text, tashkeel, hinduNumbers);
	}
	public virtual void Update () {
	}
}
