/*
 * Two ways of blending bloom onto the screen: screen or additive.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode
{
	Screen,
	Add
}
