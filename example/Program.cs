// Does Unity's part: builds the scene and runs its steps.
using System;
using UnityEngine;

// Builds a boat with a wave and four float points. For each height given as an argument, it moves
// them all there, runs one FixedUpdate and prints the lift and both drags.
var boat = new GameObject();
var body = boat.AddComponent<Rigidbody>();
var bouyancy = boat.AddComponent<BouyancyObj>();
bouyancy.wave = new GameObject().AddComponent<WaveManager>();
foreach (var x in new[] { -1.5f, -0.5f, 0.5f, 1.5f })
{
    var point = new GameObject().transform;
    point.position.x = x;
    bouyancy.floatPoints.Add(point);
}
bouyancy.SendMessage("Start");
foreach (var height in Array.ConvertAll(args, float.Parse))
{
    boat.transform.position.y = height;
    bouyancy.floatPoints.ForEach(point => point.position.y = height);
    // The stub body adds up every force it gets, so each step starts from zero.
    body.force = Vector3.zero;
    bouyancy.SendMessage("FixedUpdate");
    Time.time += 0.02f;
    Console.WriteLine($"{height}: lift {body.force.y}, drag {body.drag}, angular drag {body.angularDrag}");
}
