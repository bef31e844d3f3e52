/*
 * Declares an internal class n that has no members.
 */
using UnityEngine;

internal class n {
}
