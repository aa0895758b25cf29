/*
 * Bokeh targets, where BackgroundAndForeground is 3, the bitwise OR of 1 and 2.
 */
using System;

[Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3
}
