/*
 * Lens flare styles: ghosting, anamorphic, or both of them combined.
 */
using System;

[Serializable]
public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined
}
