// Stand-in for the 2D Toolkit (tk2d) sprite, animator, text mesh and camera: they keep what is set; nothing is drawn.
using UnityEngine;

public class tk2dSprite : Behaviour
{
    public string spriteName = "";
    public Color color = Color.white;

    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSpriteAnimator : Behaviour
{
    /// <summary>The last clip played keeps playing.</summary>
    public string clip = "";

    public void Play(string name) { clip = name; }
    public bool IsPlaying(string name) { return clip == name; }
}

public class tk2dTextMesh : Behaviour
{
    public string text = "";
    public Color color = Color.white;
}

public class tk2dCamera : Behaviour
{
    public float ZoomFactor = 1;
}
