/*
 * Floats a Rigidbody on a wave surface. Each physics step it compares every float point's height
 * with the wave height from WaveManager, pushes submerged points upward at their positions, and
 * swaps the body's drag between water and air values. ChangeState is called only when the
 * underwater flag flips.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class BouyancyObj : MonoBehaviour
{
    public List<Transform> floatPoints = new List<Transform>();
    private int floatPointsUnderwater;

    [SerializeField] private float airDrag;
    [SerializeField] private float underwaterDrag = 3f;
    [SerializeField] private float underWaterAngularDrag = 1f;
    [SerializeField] private float airAngularDrag = 0.01f;
    [SerializeField] private float bouyancyPow = 15;
    [SerializeField] private Rigidbody _rigidbody;

    private Mesh currentPlaneMesh;
    public WaveManager wave;
    [SerializeField] private bool underWater = false;

    void Start()
    {
        _rigidbody = GetComponent<Rigidbody>();
        
    }


    void FixedUpdate()
    {
        // With no float points, no force is applied, and the underwater flag and drag keep their
        // last values.
        if (floatPoints.Count != 0)
        {
            floatPointsUnderwater = 0;

            for (int i = 0; i < floatPoints.Count; i++)
            {
                Vector3 undisplacepos = transform.InverseTransformPoint(wave.WaveDisplacement(floatPoints[i].transform.position));

                Vector3 startPos = transform.InverseTransformPoint(floatPoints[i].transform.position);
                Vector3 dirToCenter;

                // Each pass sets startPos to startPos minus (startPos minus undisplacepos), which
                // equals undisplacepos, so the loop leaves the wave-displaced point in local
                // space.
                for (int j = 0; j < 4; j++)
                {
                    dirToCenter = startPos - undisplacepos;
                    startPos = startPos - dirToCenter;
                }

                Vector3 worldSpaceNewPoint = transform.TransformPoint(startPos);

                float differance = floatPoints[i].position.y - worldSpaceNewPoint.y;

                // A zero or negative difference means the point is at or below the wave. The force
                // grows with depth and is split across all points: for example, power 15, depth
                // 0.4 and four points give 1.5 upward.
                if (differance <= 0)
                {
                    _rigidbody.AddForceAtPosition(Vector3.up * bouyancyPow * Mathf.Abs(differance) / floatPoints.Count,
                        floatPoints[i].position);
                    floatPointsUnderwater += 1;
                    if (!underWater)
                    {
                        underWater = true;
                        ChangeState(underWater);
                    }
                }
            }

            // The flag clears only when no point was submerged during this step.
            if (underWater && floatPointsUnderwater == 0)
            {
                underWater = false;
                ChangeState(underWater);
            }
        }
    }

    void ChangeState(bool isUnderWater)
    {
        if (isUnderWater)
        {
            _rigidbody.drag = underwaterDrag;
            _rigidbody.angularDrag = underWaterAngularDrag;
        }
        else
        {
            _rigidbody.drag = airDrag;
            _rigidbody.angularDrag = airAngularDrag;
        }
    }

}
