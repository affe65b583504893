// Stands in for TextPic, the UI text-with-inline-pictures script: holds text and fontSize as plain fields; it draws nothing and does not expand the "&name;" picture tags.
using UnityEngine;

public class TextPic : MonoBehaviour {
	public string text = "";
	public int fontSize = 14;
}
