/*
 * Base component with empty virtual start and end hooks to override.
 */
using UnityEngine;

public class IModelController : MonoBehaviour {

    public virtual void ModelStart()
    { }
    public virtual void ModelEnd()
    { }
}
