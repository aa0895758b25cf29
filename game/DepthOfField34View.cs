/*
 * Depth-of-field enums with explicit values; DofBlurriness doubles from 1 up to 4.
 */
using System;

[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground
}
[Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4
}
[Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4
}
