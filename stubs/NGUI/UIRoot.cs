// Replaces the NGUI plug-in: UIRoot, the object the whole UI hangs under.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
