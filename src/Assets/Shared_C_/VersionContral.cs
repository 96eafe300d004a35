/*
 * Global, writable version variant and version ID kept as static fields.
 */
using UnityEngine;

public class VersionContral
{
	public static VersionName versionName = VersionName.V_Normal; public static string versionID = "1.0";
}
