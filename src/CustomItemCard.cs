/*
 * An empty script: no fields, methods or engine messages of its own.
 */
using UnityEngine;

public class CustomItemCard : MonoBehaviour
{
}
