/*
 * Left and Right start at 1, so the enum's default value 0 matches neither.
 */
using UnityEngine;

public enum CenterMassValue
{
Left = 1,
Right = 2

}
