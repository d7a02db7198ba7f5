// Stand-in for 2D Toolkit, which can't be had here: only the members that the scripts call.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}

public class tk2dSprite : Component
{
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dSpriteAnimator : Component
{
	public void Play()
	{
	}

	public void Stop()
	{
	}
}
