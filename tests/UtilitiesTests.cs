/*
 * Tests that LineRendererHelper draws a line in local space from the origin to a target and scales
 * its texture by distance, and that without a line renderer it logs an error and does nothing.
 */
using UnityEngine;
using Utilities.Implementation;
using Xunit;

public class UtilitiesTests : SceneTest
{
    [Fact]
    public void LineEndsAtTheTargetAndItsTextureScalesWithTheDistance()
    {
        var line = Make<LineRenderer>("Beam");
        var helper = line.gameObject.AddComponent<LineRendererHelper>();
        var target = new GameObject("Target").transform;
        target.position = new Vector3(3, 4, 0);
        Set(helper, "CfgLineRenderer", line);
        Set(helper, "CfgTargetTransform", target);
        Set(helper, "CfgScaleDirection", new Vector2(2, 0));
        Set(helper, "CfgScaleFactor", 0.5f);
        Host.Frame();
        Assert.False(line.useWorldSpace);
        Assert.Equal(new[] { Vector3.zero, new Vector3(3, 4, 0) }, line.positions);
        // The distance to (3, 4, 0) is 5, so the expected 2.5 equals 5 times the 0.5 scale factor.
        Assert.Equal(2.5f, line.material.mainTextureScale.x, 4);
        Assert.Equal(1f, line.material.mainTextureScale.y);
    }

    [Fact]
    public void WithoutALineRendererItLogsAnErrorAndDoesNothing()
    {
        var helper = Make<LineRendererHelper>("Beam");
        Set(helper, "CfgTargetTransform", new GameObject("Target").transform);
        Host.Frame();
        Host.Frame();
        Assert.Contains("Please assign a lineRenderer.", Output.ToString());
    }
}
