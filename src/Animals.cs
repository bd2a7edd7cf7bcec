using UnityEngine;

/// <summary>
/// The animals' script type.
/// </summary>
public class Animals : MonoBehaviour {
}
