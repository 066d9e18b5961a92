/*
 * Maps each outer key to its own inner dictionary, giving two-key lookup.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class MultiKeyDictionary<T1, T2, T3>:Dictionary<T1, Dictionary<T2, T3>>
{
}
