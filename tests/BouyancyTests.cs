/*
 * Tests BouyancyObj on the stub engine: each test gets a fresh body, wave and four float points at
 * height 1, and Step moves only the first point.
 */
using UnityEngine;
using Xunit;

public class BouyancyTests
{
    private readonly BouyancyObj _bouyancy = new GameObject().AddComponent<BouyancyObj>();
    private readonly Rigidbody _rigidbody;

    public BouyancyTests()
    {
        // Time.time is static and one test sets it to 2.5, so each new instance resets it.
        Time.time = 0;
        _rigidbody = _bouyancy.gameObject.AddComponent<Rigidbody>();
        _bouyancy.wave = new GameObject().AddComponent<WaveManager>();
        for (int i = 0; i < 4; i++)
        {
            var point = new GameObject().transform;
            point.position.y = 1;
            _bouyancy.floatPoints.Add(point);
        }
        _bouyancy.SendMessage("Start");
    }

    private void Step(float height)
    {
        _bouyancy.floatPoints[0].position.y = height;
        _bouyancy.SendMessage("FixedUpdate");
    }

    [Fact]
    public void LiftsPointUnderWater()
    {
        // At x 0 and time 0 the wave stands at 0, so point 0 is 0.4 under water and the other
        // three are above it.
        Step(-0.4f);
        Assert.Equal(1.5f, _rigidbody.force.y, 4);
        Assert.Equal(3f, _rigidbody.drag);
        Assert.Equal(1f, _rigidbody.angularDrag);
    }

    [Fact]
    public void AirDragOnceNoPointIsUnder()
    {
        Step(-0.4f);
        Step(1);
        Assert.Equal(0f, _rigidbody.drag);
        Assert.Equal(0.01f, _rigidbody.angularDrag);
    }

    [Fact]
    public void WaveFollowsTimeAndWaterHeight()
    {
        var point = new Vector3(0, 5, 0);
        _bouyancy.wave.transform.position.y = 1;
        Assert.Equal(1f, _bouyancy.wave.WaveDisplacement(point).y, 4);
        // Here sin(2π/10 × −2.5) is −1, so y falls by the 0.5 amplitude.
        Time.time = 2.5f;
        Assert.Equal(0.5f, _bouyancy.wave.WaveDisplacement(point).y, 4);
    }
}
