/*
 * Inverts back-face culling only while this camera renders, points it at MirrorReflection's
 * texture afterwards, and restores culling on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ReflectionCameraControl : MonoBehaviour
{
    void OnPreRender()
    {
        GL.SetRevertBackfacing(true);
    }
    void OnPostRender()
    {
        this.GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
        GL.SetRevertBackfacing(false);
    }
    void OnDestroy()
    {
        GL.SetRevertBackfacing(false);
    }
}
