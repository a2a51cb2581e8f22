// Stand-in for Unity's UI (UnityEngine.UI): pictures, texts and buttons that only hold their values.
using System;

namespace UnityEngine.UI;

public class Graphic : Component
{
	public Color color = Color.white;
}

public class Image : Graphic { public Sprite sprite; }
public class Text : Graphic { public string text; }

public class Button : Component
{
	public ButtonClickedEvent onClick = new ButtonClickedEvent();

	public class ButtonClickedEvent
	{
		Action listeners;
		public void AddListener(Action call) => listeners += call;
		public void Invoke() => listeners?.Invoke();
	}
}
