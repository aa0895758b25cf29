/*
 * Sun shaft blend modes, plus resolution levels numbered from 0 to 2.
 */
using System;

[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen,
	Add
}
[Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2
}
