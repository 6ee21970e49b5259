/*
 * Replaces this object with three paraExplosion copies. Start places them on a 40-unit circle at
 * 0°, 120° and 240°, drops each onto the collider straight below it, then destroys this object.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class bombHit : MonoBehaviour
{
  public Transform paraExplosion;

  public virtual void Start()
  {
    for (var i = 0; i < 3; i++)
    {
      var explosions = (Transform)Instantiate(paraExplosion, transform.position, Quaternion.identity);
      createExplosions(i, 3, explosions);
      var hitInfo = new RaycastHit();
      // With nothing hit below, an explosion keeps this object's height.
      if (Physics.Raycast(explosions.position, -Vector3.up, out hitInfo))
        if (hitInfo.collider)
        {
          var position = explosions.position;
          position.y = hitInfo.point.y;
          explosions.position = position;
        }
    }

    Destroy(gameObject);
  }

  public virtual void Update()
  {
  }

  /// <summary>
  /// Current 1 of 3 gives 120°, offsets x ≈ 34.6 and z = −20; y is left untouched.
  /// </summary>
  public virtual void createExplosions(int current, int total, Transform objects)
  {
    var angle = 360f / total * current;
    var position = objects.position;
    position.x = transform.position.x + 40 * Mathf.Sin(angle * Mathf.Deg2Rad);
    objects.position = position;

    position = objects.position;
    position.z = transform.position.z + 40 * Mathf.Cos(angle * Mathf.Deg2Rad);
    objects.position = position;
  }
}
