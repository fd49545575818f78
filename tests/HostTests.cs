// The host's input: a mouse axis held by its two-word name, and a command whose number is missing or not a number.
using Xunit;

public class HostTests : Play
{
    [Fact]
    public void HoldingAMouseAxisTurnsTheCamera()
    {
        Do("load 2");
        var turned = Find("Main Camera").transform.rotation;
        Do("hold Mouse X 2", "wait 1");
        Assert.NotEqual(turned, Find("Main Camera").transform.rotation);
    }

    [Fact]
    public void ACommandWithoutItsNumberPrintsTheCommandsAndTheGameGoesOn()
    {
        foreach (var command in new[] { "wait", "load x", "hold Horizontal", "fire 1" })
            Assert.StartsWith("commands:", Do(command));
        Assert.Contains("level 1", Do("load 1"));
    }
}
