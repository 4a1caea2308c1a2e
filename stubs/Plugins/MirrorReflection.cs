// Stand-in for the mirror reflection script: makes the shared texture the mirror camera draws into.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
    public static RenderTexture m_ReflectionTexture;

    void Start()
    {
        m_ReflectionTexture = new RenderTexture { name = "MirrorReflection" };
    }
}
