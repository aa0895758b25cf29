/*
 * Four edge detection methods: two depth-normals methods and two Sobel depth methods.
 */
using System;

[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals,
	RobertsCrossDepthNormals,
	SobelDepth,
	SobelDepthThin
}
