/*
 * On Start, loads the level whose build index is in the static LoadScene, so whatever sets that
 * value beforehand picks the scene.
 */
using System;
using UnityEngine;

[Serializable()]
public class SceneLoader : MonoBehaviour
{
    [NonSerialized()]
    public static int LoadScene;

    public virtual void Start()
    {
        Application.LoadLevel(SceneLoader.LoadScene);
    }

    public virtual void Main()
    {
    }
}
