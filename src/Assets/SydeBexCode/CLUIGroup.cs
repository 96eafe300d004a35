/*
 * CLUIBase subclass with no members; CLUIItem casts its sprite entries to it.
 */
using UnityEngine;

public abstract class CLUIGroup : CLUIBase {

}
