/*
 * Chooses between basic and complex tweak modes as a serializable enum.
 */
using System;

[Serializable]
public enum TweakMode34
{
	Basic,
	Complex
}
