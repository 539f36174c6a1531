// Stands in for Vuforia's TurnOffBehaviour: on a device it hides the target's own preview mesh
// (the picture shown in the editor) so that only the content on the target is drawn. There is
// nothing drawn here, so it does nothing.
using UnityEngine;

namespace Vuforia
{
    public class TurnOffBehaviour : MonoBehaviour
    {
    }
}
