/*
 * MonoBehaviour with two public string fields, en and es, which Unity serializes for editing in
 * the Inspector.
 */
using UnityEngine;

public class L : MonoBehaviour {
    public string en;
    public string es;
}
